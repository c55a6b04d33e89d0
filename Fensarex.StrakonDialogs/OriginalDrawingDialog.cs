/*
 * Shows a modal OK/Cancel dialog with the drawing name, three radio choices and one check box, and
 * encodes the choice as a single signed int. The radio choice is read from and written to the
 * magnitude (2, 3 or 4) and the check box to the sign. ShowOriginalDrawingDialog builds the dialog
 * from the caller's current value and writes the new value back only when the dialog closes with
 * OK.
 */
using Fensarex.DialogsBase;
using Fensarex.Util;
using Fensarex.StrakonUtil;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs
{
	public class OriginalDrawingDialog : DialogsBase.Dialog
	{
		/// <summary>
		/// Result set by HandleOkButtonClick. It is 0 when no radio button is checked, and also
		/// when the check box is checked with none, because -0 is 0.
		/// </summary>
		public int _selAction;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Panel _mainPanel;
		private Fensarex.DialogsBase.Controls.Label _mainText;
		private Fensarex.DialogsBase.Controls.RadioButton _radioButton3;
		private Fensarex.DialogsBase.Controls.RadioButton _radioButton2;
		private Fensarex.DialogsBase.Controls.RadioButton _radioButton1;
		private Fensarex.DialogsBase.Controls.Label _drawingName;
		private Fensarex.DialogsBase.Controls.CheckBox _checkBox1;

		public OriginalDrawingDialog(int selActionOriginal, string drawing)
		{
			_buttonStyle = DialogsBase.Dialog.ButtonStyle.OkCancel;
			// Must run before the lines below, which use the controls it creates.
			InitializeComponent();

			_drawingName.Text = drawing;
			// The sign carries the check box state, so only the magnitude picks the radio button.
			// For example, -2 checks _radioButton1 and the check box. Any magnitude other than 2,
			// 3 or 4 leaves every radio button unchecked.
			int val = System.Math.Abs(selActionOriginal);

			if (val==2)
			{
				_radioButton1.Checked = true;
			}
			else if (val==3)
			{
				_radioButton2.Checked = true;
			}
			else if (val==4)
			{
				_radioButton3.Checked = true;
			}

			if (selActionOriginal<0)
			{
				_checkBox1.Checked = true;
			}
			else
			{
				_checkBox1.Checked = false;
			}
			

			// The CheckedChanged handlers already ran when a button was checked above. This line
			// also covers the case where no radio button was checked. A check box checked from a
			// negative value stays checked while disabled, and HandleOkButtonClick still honours
			// it.
			_checkBox1.Enabled = _radioButton1.Checked;

			_okButton.Click += new System.EventHandler(HandleOkButtonClick);
			LayoutMainControl(_mainPanel);

		}

		/// <summary>
		/// On Cancel, selAction keeps the value the caller passed in.
		/// </summary>
		public static bool ShowOriginalDrawingDialog(ref int selAction, string drawing)
		{
			OriginalDrawingDialog dlg = new OriginalDrawingDialog(selAction, drawing);
			if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				selAction = dlg._selAction;
				return true;
			}
			return false;
		}

		#region Questions

		private void HandleOkButtonClick(object sender, System.EventArgs e)
		{
			_selAction = 0;

			if(_radioButton1.Checked)
			{
				_selAction= 2;
			}
			else if(_radioButton2.Checked)
			{
				_selAction= 3;
			}
			else if(_radioButton3.Checked)
			{
				_selAction=4;
			}

			if (_checkBox1.Checked)
			{
				_selAction = -_selAction;

			}

			DialogResult = DialogResult.OK;

		}
		#endregion

		/// <summary>
		/// Any change of the radio group re-evaluates whether the check box may be used. Only
		/// _radioButton1 enables it.
		/// </summary>
		private void _radioButton1_CheckedChanged(object sender, System.EventArgs e)
		{
			_checkBox1.Enabled = _radioButton1.Checked;
		}

		private void _radioButton2_CheckedChanged(object sender, System.EventArgs e)
		{
			_checkBox1.Enabled = _radioButton1.Checked;
		}

		private void _radioButton3_CheckedChanged(object sender, System.EventArgs e)
		{
			_checkBox1.Enabled = _radioButton1.Checked;
		}

		#region clean-up
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OriginalDrawingDialog));
            this._mainPanel = new System.Windows.Forms.Panel();
            this._checkBox1 = new Fensarex.DialogsBase.Controls.CheckBox();
            this._mainText = new Fensarex.DialogsBase.Controls.Label();
            this._drawingName = new Fensarex.DialogsBase.Controls.Label();
            this._radioButton3 = new Fensarex.DialogsBase.Controls.RadioButton();
            this._radioButton2 = new Fensarex.DialogsBase.Controls.RadioButton();
            this._radioButton1 = new Fensarex.DialogsBase.Controls.RadioButton();
            this._mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Controls.Add(this._checkBox1);
            this._mainPanel.Controls.Add(this._mainText);
            this._mainPanel.Controls.Add(this._drawingName);
            this._mainPanel.Controls.Add(this._radioButton3);
            this._mainPanel.Controls.Add(this._radioButton2);
            this._mainPanel.Controls.Add(this._radioButton1);
            this._mainPanel.MinimumSize = new System.Drawing.Size(105, 150);
            this._mainPanel.Name = "_mainPanel";
            // 
            // _checkBox1
            // 
            resources.ApplyResources(this._checkBox1, "_checkBox1");
            this._checkBox1.Marked = false;
            this._checkBox1.MinimumSize = new System.Drawing.Size(20, 20);
            this._checkBox1.Name = "_checkBox1";
            this._checkBox1.UseVisualStyleBackColor = true;
            // 
            // _mainText
            // 
            resources.ApplyResources(this._mainText, "_mainText");
            this._mainText.FixedSize = true;
            this._mainText.MinimumSize = new System.Drawing.Size(181, 17);
            this._mainText.Name = "_mainText";
            // 
            // _drawingName
            // 
            resources.ApplyResources(this._drawingName, "_drawingName");
            this._drawingName.FixedSize = true;
            this._drawingName.MinimumSize = new System.Drawing.Size(30, 17);
            this._drawingName.Name = "_drawingName";
            // 
            // _radioButton3
            // 
            resources.ApplyResources(this._radioButton3, "_radioButton3");
            this._radioButton3.Name = "_radioButton3";
            this._radioButton3.TabStop = true;
            this._radioButton3.Tag = "4";
            this._radioButton3.UseVisualStyleBackColor = true;
            this._radioButton3.CheckedChanged += new System.EventHandler(this._radioButton3_CheckedChanged);
            // 
            // _radioButton2
            // 
            resources.ApplyResources(this._radioButton2, "_radioButton2");
            this._radioButton2.Name = "_radioButton2";
            this._radioButton2.TabStop = true;
            this._radioButton2.Tag = "3";
            this._radioButton2.UseVisualStyleBackColor = true;
            this._radioButton2.CheckedChanged += new System.EventHandler(this._radioButton2_CheckedChanged);
            // 
            // _radioButton1
            // 
            resources.ApplyResources(this._radioButton1, "_radioButton1");
            this._radioButton1.Name = "_radioButton1";
            this._radioButton1.TabStop = true;
            this._radioButton1.Tag = "1";
            this._radioButton1.UseVisualStyleBackColor = true;
            this._radioButton1.CheckedChanged += new System.EventHandler(this._radioButton1_CheckedChanged);
            // 
            // OriginalDrawingDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OkCancel;
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "OriginalDrawingDialog";
            this.ShowLogo = false;
            this.WindowStyle = Fensarex.StrakonUtil.WindowStyle.modal;
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

	}
}
