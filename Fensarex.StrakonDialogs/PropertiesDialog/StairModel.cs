/*
 * Provides an abstract base for stair input models and a static report window for their messages.
 * The helpers correct a field or describe it and pass the text to StairReport. StairReport opens
 * one shared report dialog on its first message and appends later messages to it. Close saves the
 * dialog's settings and clears it, so the next Report opens a new dialog.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    abstract public class StairInputModel 
        : StrakonPropertiesModel
    {
        override public string[] ModelessActives => new[] {"CubeRibbonDialog"};
        abstract public void Fill(PropertiesModelBuilder builder);

        abstract public PropertiesCategory Node { get; }

        /// <summary>
        /// The direction is chosen from the old value: for a field at 12 with newValue 10, 12 &gt;
        /// 10 gives the too-large message; at 8 it stays too small, as it does when both are equal.
        /// </summary>
        internal static void MessageValueNotRight(NumberField field, double newValue, string ownerName)
        {
            string msg = StairSettingsStrings.MessageValueTooSmall;
            if (field.Value > newValue)
            {
                msg = StairSettingsStrings.MessageValueTooLarge;
            }
            // The old display text is captured before the value is overwritten, so the message can
            // show both the old and the corrected value.
            string olText = field.GetValueToDisplay().ToString();
            field.Value = newValue;

            string errorMessage = string.Format(msg, field.GetLabelPath(), olText, field.GetValueToDisplay());
            StairReport.Report(string.Format("{0}:  {1}", ownerName, errorMessage));
        }
        internal static void MessageToReport(PropertiesField field, string message)
        {
            StairReport.Report(
                string.Format("{0} \"{1}\":  {2}", field.GetLabelPath(), field.GetValueToDisplay().ToString(), message));
        }

        internal static bool HasStairwellLicense()
        {
            return Strakon.IsFunctionPartOfPackage(140);
        }

        public abstract override void UpdateModel(PropertiesUpdateReason updateReason);
    }

    public class StairReport
    {
        private static ReportDialog _reportDlg;
        /// <summary>
        /// Only the first call after startup or after Close opens a dialog; later calls add text to
        /// the open one.
        /// </summary>
        public static void Report(string reportText)
        {
            if (_reportDlg == null)
            {
                _reportDlg = ReportDialog.ShowReportUpdateDialog(ref reportText, false, false, true);
                _reportDlg.Update();
            }
            else
            {
                ReportDialog.AddTextToReportDialog(_reportDlg, reportText);
            }
        }

        public static void Close()
        {
            if (_reportDlg != null)
            {
                _reportDlg.SaveReportDialogSettings();
                _reportDlg.Close();
                // Resetting to null makes the next Report open a new dialog instead of writing to
                // a closed one.
                _reportDlg = null;
            }
        }
    }
}
