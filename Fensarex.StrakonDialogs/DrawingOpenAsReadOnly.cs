/*
 * Shows a user name and a drawing name and lets the user choose between opening read-only or as a
 * copy, returning the choice as an int through the static ShowDialog. The incoming option value
 * decides which radio button is preselected and whether copy is offered at all. The OK and Cancel
 * handlers write the outgoing code, which ShowDialog copies back to the caller's ref argument.
 */
using System;
using System.Windows.Forms;

using Fensarex.DialogsBase;

namespace Fensarex.StrakonDialogs
{
    public partial class DrawingOpenAsReadOnly : Fensarex.DialogsBase.Dialog
    {
        /// <summary>
        /// Outgoing code: 1 for copy, 2 for read-only, 0 for cancel. It stays 0 if the dialog
        /// closes without either button handler running.
        /// </summary>
        private int _selectedOption;

        public DrawingOpenAsReadOnly(string user, string drawingName, int selectedOption)
        {
            InitializeComponent();

            // Appends to the label text loaded from resources, so each label keeps its prefix.
            this._drawingName.Text += drawingName;
            this._user.Text += user;

            // A negative value forces read-only and disables the copy option. A value of 2
            // preselects read-only, and any other value, including 0 and 1, preselects copy.
            if (selectedOption < 0)
            {
                this._asReadonly.Checked = true;
                this._asCopy.Enabled = false;
            }
            else if (selectedOption == 2)
            {
                this._asReadonly.Checked = true;
            }
            else
            {
                this._asCopy.Checked = true;
            }
            
            this._okButton.Click += new EventHandler(HandleOkButtonClick);
            this._cancelButton.Click += new EventHandler(HandleCancelButtonClick);
            this.LayoutMainControl(this._mainPanel);
        }

        private void HandleOkButtonClick(object sender, System.EventArgs e)
        {
            if (this._asCopy.Checked)
            {
                this._selectedOption = 1;
            }
            else if (this._asReadonly.Checked)
            {
                this._selectedOption = 2;
            }

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void HandleCancelButtonClick(object sender, System.EventArgs e)
        {
            this._selectedOption = 0;
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        public static bool ShowDialog(string user, string drawingName, ref int selectedOption)
        {
            DrawingOpenAsReadOnly dlg = new DrawingOpenAsReadOnly(user, drawingName, selectedOption);
            DialogResult res = dlg.ShowDialog();

            selectedOption = dlg._selectedOption;

            if (res == DialogResult.OK)
            {
                return true;
            }

            return false;
        }
    }
}
