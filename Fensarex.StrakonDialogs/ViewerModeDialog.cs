/*
 * Lets the user pick a mode coded as an integer and hands the choice back through a ref parameter.
 * The constructor preselects controls from the incoming code, and the OK handler turns the checked
 * controls into a new code. Each radio change enables the check box only while the viewer option
 * is selected.
 */
using System;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.StrakonInterfaces;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs
{
    public partial class ViewerModeDialog : Dialog
    {
        /// <summary>
        /// ShowViewerModeDialog reads this field after the dialog closes.
        /// </summary>
        public int _selAction;

        public ViewerModeDialog (int flag)
        {
            _buttonStyle = ButtonStyle.OkCancel;

            InitializeComponent();


            // A code of 1 selects module, and every other code, including 4, selects viewer. Only
            // 3 also ticks the check box. Setting Checked here fires the CheckedChanged handlers,
            // which set the check box's initial enabled state.
            if (flag == 1)
            {
                _radioButtonModule.Checked = true;
                _radioButtonDongle.Checked = false;
                _radioButtonViewer.Checked = false;
            }
            else
            {
                _radioButtonModule.Checked = false;
                _radioButtonDongle.Checked = false;
                _radioButtonViewer.Checked = true;
            }

            if (flag == 3)
            {
                _checkBox1.Checked = true;
            }
            else
            {
                _checkBox1.Checked = false;
            }
            _okButton.Click += new EventHandler(HandleOkButtonClick);
            LayoutMainControl(_mainPanel);
        }

        /// <summary>
        /// On entry selAction picks the preselected option. On OK it becomes the chosen code, and
        /// on cancel it becomes 0.
        /// </summary>
        public static bool ShowViewerModeDialog (ref int selAction)
        {
            ViewerModeDialog dialog = new ViewerModeDialog(selAction);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                selAction = dialog._selAction;
                return true;
            }
            else
            {
                selAction = 0;
                return false;
            }
        }

        private void HandleOkButtonClick (Object sender, EventArgs e)
        {
            // Starting at 0 means the code stays 0 if no radio button is checked.
            _selAction = 0;
            if (_radioButtonModule.Checked)
            {
                _selAction = 1;
            }
            else
            if (_radioButtonDongle.Checked)
            {
                _selAction = 4;
            }
            else
            if (_radioButtonViewer.Checked)
            {
                _selAction = 2;

                // The check box only counts together with viewer, turning code 2 into 3.
                if (_checkBox1.Checked)
                {
                    _selAction = 3;
                }
            }
            // Setting DialogResult closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }

        private void _radioButtonDongle_CheckedChanged (object sender, EventArgs e)
        {
            // All three handlers use the same test, so the check box state is correct whichever
            // radio button raised the event.
            _checkBox1.Enabled = _radioButtonViewer.Checked;
        }

        private void _radioButtonModule_CheckedChanged (object sender, EventArgs e)
        {
            _checkBox1.Enabled = _radioButtonViewer.Checked;
        }

        private void _radioButtonViewer_CheckedChanged (object sender, EventArgs e)
        {
            _checkBox1.Enabled = _radioButtonViewer.Checked;
        }
    }
}
