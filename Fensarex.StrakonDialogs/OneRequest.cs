/*
 * A small modal dialog that asks one question in a single text box and returns the typed answer.
 * The optional Validator checks the text when the box is validated. Without a validator, OK stays
 * enabled only while the text has at least one non-whitespace character. ShowOneRequestDialog
 * wraps creation and display and writes the answer back only on OK.
 */
using System;
using Fensarex.StrakonUtil;
using Fensarex.Util;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs
{
    public partial class OneRequest : Dialog
    {    
        #region Variables

        /// <summary>
        /// Starts as initValue and is overwritten with the box text only when OK is clicked.
        /// </summary>
        private string _answer;
        private Validator _validator;
        #endregion
        //---------------------------------------------------------------------------------------------

        #region Properties
        public string Answer
        {
            get { return _answer; }
            set { _answer = value ;}
        }
        #endregion
        //---------------------------------------------------------------------------------------------

        #region Constructor
        public OneRequest(string dialogId, string question, string initValue, Validator validator, string answer, bool isPassword = false)
        {
            // The text box shows answer, not initValue; initValue is only what Answer returns
            // before OK.
            _answer = initValue;
            _dialogId = dialogId;
            _validator = validator;

            InitializeComponent();

            this._okButton.Click += HandleOkButtonClick;
            LayoutMainControl(_mainPanel);

            this.Text = question;
            this.AutoFocusControl = _input;
            _input.Text = answer;
            _input.UseSystemPasswordChar = isPassword;

            // A validator replaces the enable/disable check on OK.
            if (_validator == null)
            {
                _okButton.Enabled = (!string.IsNullOrEmpty(_input.Text) && !string.IsNullOrWhiteSpace(_input.Text));
                _input.TextChanged += _input_TextChanged;
            }
        }
        #endregion
        //---------------------------------------------------------------------------------------------

        #region Events

        private void _input_TextChanged(object sender, EventArgs e)
        {
            // Same check as in the constructor, repeated on every edit.
            _okButton.Enabled = (!string.IsNullOrEmpty(_input.Text) && !string.IsNullOrWhiteSpace(_input.Text));
        }

        #endregion
        //---------------------------------------------------------------------------------------------

        #region Public Methods
        public static bool ShowOneRequestDialog(string dialogId, string question, string initValue, Validator validator, ref string answer, bool isPassword = false)
        {
            OneRequest oneRequest = new OneRequest(dialogId, question, initValue, validator, answer, isPassword);
            // The answer ref keeps the caller's value unless the user confirms with OK.
            if (oneRequest.ShowDialog() == DialogResult.OK)
            {
                answer = oneRequest.Answer;
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
        //---------------------------------------------------------------------------------------------

        #region Local Events Handler
        private void HandleOkButtonClick(object sender, EventArgs e)
        {
            _answer = this._input.Text;
            // Setting DialogResult closes the modal dialog with OK.
            this.DialogResult = DialogResult.OK;
        }

        private void _input_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if ((_validator != null) && (!_validator.IsValid(this._input.Text)))
            {
                NotifyDialog.ShowMessage(Strings.Report, _validator.Describe, NotifyButtonSet.Ok);
                // Cancelling keeps focus in the box until the text passes the validator, after the
                // rule text from Describe is shown.
                e.Cancel = true;
            }
        }
        #endregion
    }
}
