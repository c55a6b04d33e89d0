using System;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.StrakonDialogs.Controls;

namespace Fensarex.StrakonDialogs
{
    public partial class SmallPrinterDialog : Dialog
    {
        public SmallPrinterDialog(int modul, int chapter)
        {
            InitializeComponent();
            // The control is filled before layout so its size is known when it is placed.
            _smallPrinterControl.fillAllControls(modul, chapter);
            ButtonSet = StandardButtonSets.Ok_Cancel;
            _okButton.Click += HandleOkButtonClick;
            _cancelButton.Click += HandleCancelButtonClick;

            LayoutMainControl(_smallPrinterControl);
        }

        /// <summary>
        /// Shows dialog
        /// </summary>
        /// <param name="modul">module from wich an attribute was clicked</param>
        /// <param name="chapter">if the module has no attribute that can be chosen, user can choose an attribute from libary</param>
        /// <param name="FileName"> if plot in file is desired</param>
        /// <returns>if return is 1 all is fine, chapter and FileName are set, if return is 0, Cancel was clicked: chapter and FileName are left unchanged</returns>
        public static int ShowSmallPrinterDialog(int modul, ref int chapter, ref String FileName)
        {
            var dialog = new SmallPrinterDialog(modul, chapter);

            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Chapter and file are read from the control only on OK. On cancel both ref values
                // stay unchanged and 0 is returned.
                chapter = dialog._smallPrinterControl._chapter;
                // An empty file box yields "" rather than keeping the caller's previous FileName.
                if (dialog._smallPrinterControl._plotFileName.Text.Length > 0) 
                { FileName = dialog._smallPrinterControl._plotFileName.Text; }
                else { FileName = ""; }
                return 1;
            }
            return 0;
        }

        private void HandleOkButtonClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void HandleCancelButtonClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
