/*
 * Builds an about dialog that shows the product package, version, legal text, process bitness, and
 * the executable, data and drawing directories taken from Services.Strakon and Config. The
 * constructor fills the designer controls first, then runs glversion.exe if it exists, captures
 * its standard output, extracts a version number and adds a status icon button and a version label
 * to the main panel. The raw captured output is kept in _output so that the icon button can show
 * it later in a message box. The panel's minimum size is derived from the splash picture before
 * LayoutMainControl is called.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonUtil;

namespace Fensarex.StrakonDialogs
{
    public partial class StrakonInfoDialog : Dialog
    {
        /// <summary>
        /// Raw standard output of glversion.exe. It stays null when the file is missing, and in
        /// that case the details button that reads it is never created.
        /// </summary>
        private string _output;

        public StrakonInfoDialog()
        {
            InitializeComponent();

            // InitializeComponent must run first because both calls set properties on designer
            // controls, and GetOpenGLVersion positions its new controls from the panel's current
            // size.
            GetStrakonInformation();

            GetOpenGLVersion();

            _pictureBoxIcon.Image = Images.GetImage(MiscImageId.StrakonIcon3232);
            _pictureBoxIcon.BorderStyle = BorderStyle.None;

            _pictureBoxSplash.Image = Images.GetImage(MiscImageId.SplashImage);
            _pictureBoxSplash.BorderStyle = BorderStyle.None;

            // Height runs from the top of the panel to the bottom of the splash, plus room for two
            // link label heights; e.g. splash at Y=10 with height 200 and link height 15 gives
            // 240.
            int height = _pictureBoxSplash.Location.Y + _pictureBoxSplash.Height + 2 * _linkLabel2.Height;
            int width = _pictureBoxSplash.Width;
            _mainPanel.MinimumSize = new System.Drawing.Size(width , height);

            _okButton.Click += HandleOkButtonClick;
            LayoutMainControl(_mainPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
        }

        private void GetStrakonInformation()
        {
            string sVersion;
            string sCopyright;
            string dummy;
            string legalMessage;
            Services.Strakon.GetStrakonVersion(out sVersion, out sCopyright, out dummy, out legalMessage);

            _labelCopyright.Text = sCopyright;
            _labelStrakonExe.Text = StrakonInfoDialogStrings.StrakonExe;
            _textBoxStrakonExe.Text = Config.StrakonExeDirectory;
            // When both paths are equal, the data row is hidden so the same directory is not shown
            // twice.
            if (Config.StrakonExeDirectory == Config.StrakonDirectory)
            {
                _labelStrakonData.Visible = false;
                _textBoxStrakonData.Visible = false;
            }
            else
            {
                _labelStrakonData.Text = StrakonInfoDialogStrings.StrakonData;
                _textBoxStrakonData.Text = Config.StrakonDirectory;
            }
           _labelStrakonDrawing.Text = StrakonInfoDialogStrings.StrakonDrawing;

            _textBoxStrakonDrawing.Text = Config.StrakonWorkDirDirectory;

            string pkg;
            switch (Config.StrakonPackage)
            {
                case StrakonPackage.Premium:
                    pkg = StrakonInfoDialogStrings.StrakonPremium;
                    break;
                case StrakonPackage.Standard:
                    pkg = StrakonInfoDialogStrings.StrakonStandard;
                    break;
                case StrakonPackage.Light:
                    pkg = StrakonInfoDialogStrings.StrakonLight;
                    break;
                case StrakonPackage.Viewer:
                    pkg = StrakonInfoDialogStrings.StrakonViewer;
                    break;
                // Any package value not listed above falls back to the unknown product text.
                default:
                    pkg = StrakonInfoDialogStrings.UnknownStrakonProduct;
                    break;
            }

            string strBitType = StrakonInfoDialogStrings.Is32Bit;
            if (Environment.Is64BitProcess)
            {
                strBitType = StrakonInfoDialogStrings.Is64Bit;
            }
            // The legal message is appended straight after the version with no separator, and the
            // bitness follows after a space.
            string strSuffix = "";
            if (legalMessage.Length > 0)
            {
                strSuffix = legalMessage;
            }

            _labelProduct.Text = pkg + " " + sVersion + strSuffix + " " + strBitType;
        }

        /// <summary>
        /// Starts the process with no window and no shell, and collects each non-empty stdout line
        /// asynchronously through OutputDataReceived. It waits up to timeoutInMS and returns
        /// whatever was collected by then, even if the process is still running.
        /// </summary>
        private string CaptureProcessStdOut(string processPath, int timeoutInMS)
        {
            StringBuilder output = new StringBuilder();

            Process proc = new Process
            {
                StartInfo =
                {
                    FileName = processPath,
                    CreateNoWindow = true,
                    UseShellExecute = false,
                    RedirectStandardOutput = true
                }
            };
            proc.OutputDataReceived += delegate(object sender, DataReceivedEventArgs e)
            {
                if (e == null) return;
                if (string.IsNullOrEmpty(e.Data)) { return; }
                output.AppendLine(e.Data);
            };
            proc.Start();
            proc.BeginOutputReadLine();
            proc.WaitForExit(timeoutInMS);
            // sometimes the above breaks early and the stream gets closed though 
            // messages are still in buffer. So stop listener
            proc.CancelOutputRead();

            return output.ToString();
        }

        private void GetOpenGLVersion()
        {
            string filePath = Services.Strakon.GetDirectory("glversion.exe",
                0, true, false);

            if (!File.Exists(filePath))
            {
                return;
            }

            _output = CaptureProcessStdOut(filePath, 10000);
            String strOutput = "";
            // Matches "Version:", one whitespace character, then up to three dot-separated digit
            // runs; e.g. "Version: 4.6.0" yields "4.6.0". Every part after the whitespace is
            // optional, so the group can be empty.
            Regex re = new Regex(@"Version:\s(?<version>\d*\.?\d*\.?\d*)");
            Match m = re.Match(_output);

            if (m.Success)
            {
                StringBuilder buildOutput = new StringBuilder(StrakonInfoDialogStrings.OpenGLVersion);
                buildOutput.Append(": ");
                buildOutput.Append(m.Groups["version"].Value);
                strOutput = buildOutput.ToString();
            }

            // A failed match leaves an empty group, so TryParse fails and no button or label is
            // added. A bare major number such as "4" also fails, because Version needs at least
            // major.minor.
            Version minVersion = new Version(3, 2);
            Version glVersion = null;
            if (!Version.TryParse(m.Groups["version"].Value,out glVersion))
            {
                return; 
            }

            IconButtonSmall button = new IconButtonSmall { Name = "buttonOglDetails" };
            // Anything below 3.2 gets the insufficient icon; "3.2.0" counts as sufficient because
            // it compares greater than 3.2.
            if (glVersion < minVersion)
            {
                button.Icon = IconId12X12.OglInsufficient;
            }
            else
            {
                button.Icon = IconId12X12.OglSufficient;
            }

            // The button sits at the top of the panel, with its right edge at the panel's right
            // edge plus the splash border's left width.
            button.Location = new System.Drawing.Point(_mainPanel.Location.X + _mainPanel.Size.Width + _pictureBoxSplash.Border.Left - button.Size.Width, 0);
            button.Click += buttonOglDetails_Click;

            _mainPanel.Controls.Add(button);

            Fensarex.DialogsBase.Controls.Label label = new Fensarex.DialogsBase.Controls.Label
            {
                Name = "labelOglVersion",
                Text = strOutput,
                Size = new System.Drawing.Size(125, 13),
                AutoSize = false,
                Margin = new System.Windows.Forms.Padding(3, 0, 3, 0),
                TextAlign = System.Drawing.ContentAlignment.TopRight
            };
            // The right-aligned label ends 3 pixels left of the button and sits 5 pixels down.
            label.Location = new System.Drawing.Point(button.Location.X - label.Size.Width - 3, 5);
            _mainPanel.Controls.Add(label);


        }


        private void HandleOkButtonClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Modal: the call returns only after the dialog is closed.
        /// </summary>
        public static void ShowStrakonInfoDialog()
        {
            StrakonInfoDialog dialog = new StrakonInfoDialog();
            dialog.ShowDialog();
        }

        private void _linkLabe1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            _linkLabel1.LinkVisited = true;
            // Passes the resource string to Process.Start, which uses the system's default handler
            // to open it.
            System.Diagnostics.Process.Start(StrakonInfoDialogStrings.FensarexServiceMail);
        }

        private void _linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            _linkLabel2.LinkVisited = true;
            System.Diagnostics.Process.Start(StrakonInfoDialogStrings.FensarexURL);
        }

        private void buttonOglDetails_Click(object sender, EventArgs e)
        {
            // Shows the full captured output, not just the parsed version.
            MessageBox.Show(_output, StrakonInfoDialogStrings.OpenGLDetails);
        }
    }
}
