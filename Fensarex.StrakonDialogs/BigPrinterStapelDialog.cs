using System.Collections.Generic;
using System.Globalization;
using Fensarex.StrakonUtil;

namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// Choice of the one plan of the plot stack that is printed on its own. The stack is the
    /// yymar.kex of the application data folder: its header holds the number of plans, and
    /// each plan section its name, content and sheet size.
    /// </summary>
    public static class BigPrinterStapelDialog
    {
        /// <summary>
        /// istapel is the 1-based plan number, preselected on entry and chosen on return. Returns 1
        /// when a plan was chosen, 0 when the stack is empty or the choice was cancelled.
        /// </summary>
        public static int ShowBigPrinterStapelDialog(ref int istapel, int modul, string ppfad, string gpfad, string appData, string workingDir)
        {
            StackPrintSettingsYY stack = new StackPrintSettingsYY(appData, 0);
            List<string[]> rows = new List<string[]>();
            for (int plan = 1; plan <= stack.AnzahlPlaene; plan++)
            {
                StackPrintSettingsYY settings = new StackPrintSettingsYY(appData, plan);
                rows.Add(new[] { settings.PlanName, settings.PlanInhalt,
                    string.Format(CultureInfo.CurrentCulture, "{0:F1} x {1:F1}", settings.PlanBreiteCm, settings.PlanHoeheCm) });
            }
            if (rows.Count == 0)
                return 0;

            int[] selected = { istapel >= 1 && istapel <= rows.Count ? istapel - 1 : 0 };
            if (!Exports.ShowStringSelectRowDialog(BigPrinterDialogStrings.ToolTipEinzeln, "BigPrinterStapelDialog", false, true,
                new double[0], rows.ToArray(), ref selected) || selected.Length == 0)
                return 0;
            istapel = selected[0] + 1;
            return 1;
        }
    }
}
