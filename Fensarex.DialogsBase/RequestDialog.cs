using System;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.Util;
using Fensarex.DialogsBase.Controls;
using TextBox = Fensarex.DialogsBase.Controls.TextBox;
using Label = Fensarex.DialogsBase.Controls.Label;

namespace Fensarex.DialogsBase
{
	/// <summary>
	/// Provides methods to retrieve the results of the dialog.
	/// </summary>
	public class RequestDialog : Dialog
	{

		/// <summary>
		/// The label and text box arrays run parallel to the questions, index for index.
		/// </summary>
		private string[] _questions;
		
        private TextBox[] _answerTextBoxes;
        private Validator[] _validators;
        private Label[] _questionLabels;

		private Panel _mainPanel;

		private ErrorProvider _errorProvider;

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RequestDialog));
			this._mainPanel = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// _mainPanel
			// 
			resources.ApplyResources(this._mainPanel, "_mainPanel");
			this._mainPanel.Name = "_mainPanel";
			// 
			// RequestDialog
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this._mainPanel);
			this.DoActivation = false;
			this.Name = "RequestDialog";
			this.ShowLogo = false;
			this.WindowStyle = Fensarex.StrakonUtil.WindowStyle.Small;
			this.Controls.SetChildIndex(this._mainPanel, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		/// <summary>
		/// Initializes a new instance of the RequestDialog class.
		/// </summary>
		/// <param name="title">The custom title of the dialog</param>
		/// <param name="questions">The questions to display.</param>
		/// <param name="initValues">The initial texts for every question.</param>
		public RequestDialog(string title, string[] questions, string[] initValues, Validator[] validators, string dlgId)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            _buttonStyle = ButtonStyle.Small;
            ButtonSet = StandardButtonSets.OkCancel;

            Text = title;
            
            // A null id also passes this check and yields "RequestDialog_".
            if (dlgId != string.Empty)
                _dialogId = this.Name + "_" + dlgId;

            // questions must not be null. initValues and validators may be null; otherwise they
            // are indexed in step with questions and need at least as many entries.
            _questions = questions;
            _validators = validators;


            _okButton.Click += HandleOkButtonClick;
            _cancelButton.Click += HandleCancelButtonClick;

            //Create array of labels and textboxes
            _answerTextBoxes = new TextBox[questions.Length];
            _questionLabels = new Label[questions.Length];

            //variables which control the layout
            int i = 0;
            // Each row is a 20 px label plus 36 px down to the next label. With two questions the
            // labels sit at 0 and 56, the boxes at 20 and 76, and yRowPos ends at 112.
            int yRowPos = 0;
            int maxQuestionWidth = 0;

            Graphics graphics = _mainPanel.CreateGraphics();

            foreach (string s in questions)
            {
                // question label
                _questionLabels[i] = new Label();
                _questionLabels[i].AutoSize = true;
                _questionLabels[i].Location = new System.Drawing.Point(3, yRowPos);
                _questionLabels[i].Size = new System.Drawing.Size(35, 13);
                _questionLabels[i].Text = questions[i];
                // The widest question sets the panel's minimum width.
                int width = (int)(graphics.MeasureString(questions[i], _mainPanel.Font)).Width;
                if (width > maxQuestionWidth)
                    maxQuestionWidth = width;
                _mainPanel.Controls.Add(_questionLabels[i]);

                yRowPos += 20;

                // textbox of the question
                Point xandypos = new Point(0, yRowPos);
                _answerTextBoxes[i] = new TextBox();
                _answerTextBoxes[i].Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
                _answerTextBoxes[i].Location = xandypos;
                _answerTextBoxes[i].Text = (initValues != null && initValues[i] != null ? initValues[i] : "");
                // The validator rides in Tag; the key handlers and OK-button checks read it back
                // from there.
                _answerTextBoxes[i].Tag = (_validators != null ? _validators[i] : null);
                _answerTextBoxes[i].Size = new System.Drawing.Size(355, 20);
                _answerTextBoxes[i].KeyUp += _answerTextBox_KeyUp;
                _answerTextBoxes[i].KeyPress += _answerTextBox_KeyPress;
                _mainPanel.Controls.Add(_answerTextBoxes[i]);

                yRowPos += 36; // some extra padding

                ++i;
            }

            // Margin of 20 px beyond the widest question.
            maxQuestionWidth += 20;

            // Drops most of the last row's trailing padding, e.g. 112 becomes 82 for two
            // questions.
            yRowPos -= 30;

            _errorProvider = new ErrorProvider();

            
            _mainPanel.MinimumSize = new System.Drawing.Size(maxQuestionWidth, yRowPos);

            //size the dialog to fit the main control
            LayoutMainControl(_mainPanel);

            //configure the buttons
            InitOkButton();
        }

        /// <summary>
        /// Initializes a new instance of the RequestDialog class.
        /// </summary>
        /// <param name="title">The custom title of the dialog</param>
        /// <param name="question">The question to display.</param>
        /// <param name="initValue">The initial text for the question.</param>
        /// <param name="validator">The validator object to use.</param>
        /// <param name="dlgId"></param>
        public RequestDialog(string title, string question, string initValue, Validator validator, string dlgId)
            : this(title, new string[] { question }, new string[] { initValue }, new Validator[] { validator }, dlgId)
        { }

        /// <summary>
		/// Initializes a new instance of the RequestDialog class.
		/// </summary>
		/// <param name="title">The custom title of the dialog</param>
		/// <param name="question">The question to display.</param>
		/// <param name="initValue">The initial text for the question.</param>
		public RequestDialog(string title, string question, string initValue, string dlgId): 
            this(title, question, initValue, null, dlgId)
		{}

        /// <summary>
        /// Displays the dialog as a modal dialog box with the currently active window set as its owner.
        /// </summary>
        /// <returns>One of the System.Windows.Forms.DialogResult values</returns>
        public new DialogResult ShowDialog()
        {
            //size the dialog to fit the main control
            LayoutMainControl(_mainPanel);

            // explicit focus (when showing) on first textbox
            this.AutoFocusControl = _answerTextBoxes[0];

            // This needs at least one question, since the first text box gets focus.
            return base.ShowDialog();
        }

        /// <summary>
        /// Inits the OK button.
        /// </summary>
        private void InitOkButton()
        {
            // OK stays enabled only if every box with a validator holds valid text. The first
            // invalid box disables it and ends the check. With no boxes the button is left as it
            // was.
            foreach (TextBox textbox in _answerTextBoxes)
            {
                if (textbox.Tag != null && textbox.Tag is Validator
                        && !(textbox.Tag as Validator).IsValid(textbox.Text))
                {
                    if (_okButton.Enabled)
                        _okButton.Enabled = false;
                    return;
                }

                if (!_okButton.Enabled)
                    _okButton.Enabled = true;
            }
        }

        /// <summary>
        /// Sets the OK button according to the state of the textbox.
        /// </summary>
        /// <param name="textbox">The textbox.</param>
        private void SetOkButton(TextBox textbox)
        {
            // An invalid edited box disables the OK button; a valid one enables it only if every
            // other validated box is valid too. A box without a validator leaves the OK button
            // unchanged.
            if (textbox.Tag != null && textbox.Tag is Validator)
            {
                if ((textbox.Tag as Validator).IsValid(textbox.Text))
                {
                    InitOkButton();
                }
                else
                {
                    if (_okButton.Enabled)
                        _okButton.Enabled = false;
                }
            }
        }

		/// <summary>
		/// Handles the Ok button click.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void HandleOkButtonClick(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

        /// <summary>
        /// Handles the Cancel button click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void HandleCancelButtonClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

		/// <summary>
		/// Is called when the dialog is to be displayed.
		/// </summary>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		protected override void OnActivated(EventArgs e)
		{
            // Only a single-question dialog refocuses its box on every activation. With several
            // questions, focus stays where the user left it.
            if (_answerTextBoxes.Length == 1)
			    this._answerTextBoxes[0].Focus();
			base.OnActivated(e);
		}

		private void _answerTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			TextBox textbox = sender as TextBox;

			if (textbox == null)
				return;

			Validator validator = textbox.Tag as Validator;

			// Backspace (char 8) is never checked.
			if (validator == null || e.KeyChar == (char)8)
				return;

			// The error is raised only while none is showing, so the box shrinks by 15 px just
			// once to make room for the icon. The key handler below restores the same 15 px.
			if (_errorProvider.GetError(textbox) == ""
				&& !validator.KeyPressAllowed(e.KeyChar, textbox.Text, textbox.SelectionStart, textbox.SelectionLength))
			{
				textbox.Width -= 15;
				_errorProvider.SetError(textbox, validator.Describe);
				_errorProvider.SetIconAlignment(textbox, ErrorIconAlignment.MiddleRight);
			}
		}

		private void _answerTextBox_KeyUp(object sender, KeyEventArgs e)
		{
			TextBox textbox = sender as TextBox;

			if (textbox == null)
				return;

			Validator validator = textbox.Tag as Validator;

			// The error clears only once the whole text is valid again, undoing the 15 px shrink.
			if (_errorProvider.GetError(textbox) != "" && validator != null && validator.IsValid(textbox.Text))
			{
				textbox.Width += 15;
				_errorProvider.SetError(textbox, "");
				e.Handled = false;
			}

            SetOkButton(textbox);
		}

        /// <summary>
        /// Returns the text of the first text box.
        /// </summary>
        /// <returns>Returns the text in the first text box</returns>
        public string GetAnswer()
        {
            // This throws if the dialog was built with no questions.
            return _answerTextBoxes[0].Text;
        }

        /// <summary>
		/// Returns the text of the currently marked text box.
		/// </summary>
		/// <returns>Returns the text in the corresponding text box.</returns>
		public string GetAnswer(int index)
        {
            // index follows the order of the questions passed in.
            return _answerTextBoxes[index].Text;
        }
    }
}
