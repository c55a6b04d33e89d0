/*
 * Shows a list of drawings with three buttons and reports, as a status code, how the user chose to
 * fill a window, together with the list index when a drawing was picked. Each button handler or
 * the OK handler sets _fillStatus before closing with OK, and ShowWindowFillDrawingDialog reads it
 * afterwards.
 */
using System;
using System.Windows.Forms;
using Fensarex.DialogsBase;

namespace Fensarex.StrakonDialogs
{
    public partial class WindowFillDrawingDialog : Dialog
    {
        /// <summary>
        /// Stays -1 until a choice is made: 0 means a list pick confirmed with OK, and 1, 2 and 3
        /// stand for the new, open and drawing-administration buttons.
        /// </summary>
        private int _fillStatus;
        private int _selectedWindow;

        public int FillStatus
        {
            get { return _fillStatus; }
        }

        public int SelectedWindow
        {
            get { return _selectedWindow; }
        }

        public WindowFillDrawingDialog(string[] drawings)
        {
            InitializeComponent();

            _okButton.Click += new EventHandler(HandleOkButtonClick);
            LayoutMainControl(_mainPanel);
            _fillStatus = -1;
            foreach (string s in drawings)
            {
                _drawingList.Items.Add(s);
            }
            SetToolTip(_newDrawing, Strings.New);
            SetToolTip(_openDrawing, Strings.Open);
            SetToolTip(_openDrawingAdmin, Strings.OpenViaDrawingAdministration);
        }

        private void HandleOkButtonClick(object sender, EventArgs e)
        {
            _selectedWindow = _drawingList.SelectedIndex;
            // With nothing selected the status stays -1, even though the dialog still closes with
            // OK.
            if (_selectedWindow >= 0)
            {
                string v = _drawingList.SelectedItem.ToString();
                _fillStatus = 0;
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Returns -1 on Cancel and the fill status otherwise; windowIndex is set only for status 0
        /// and stays -1 in every other case.
        /// </summary>
        public static int ShowWindowFillDrawingDialog(out int windowIndex, string[] drawings)
        {
            
            WindowFillDrawingDialog window = new WindowFillDrawingDialog(drawings);
            windowIndex = -1;
            if (window.ShowDialog() == DialogResult.Cancel) return -1;
            int result = window.FillStatus;
            if (result == 0) windowIndex = window.SelectedWindow;
            return result;
        }

        private void NewDrawingClick(object sender, EventArgs e)
        {
            _fillStatus = 1;
            DialogResult = DialogResult.OK;
        }

        private void OpenDrawingClick(object sender, EventArgs e)
        {
            _fillStatus = 2;
            DialogResult = DialogResult.OK;
        }

        private void OpenDrawingAdminClick(object sender, EventArgs e)
        {
            _fillStatus = 3;
            DialogResult = DialogResult.OK;
        }
    }
}
