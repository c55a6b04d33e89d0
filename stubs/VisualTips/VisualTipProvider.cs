// Stand-in for Skybound.VisualTips (commercial, not served): the notify tip is a WinForms tool
// tip shown under the control.
using System;
using System.Windows.Forms;

namespace Skybound.VisualTips
{
    public enum VisualTipNotifyIcon
    {
        None,
        Info,
        Warning,
        Error
    }

    [Flags]
    public enum VisualTipDisplayOptions
    {
        Default = 0,
        ForeColor = 1,
        BackColor = 2
    }

    public class VisualTip
    {
        public string Text { get; set; }
        public string Title { get; set; }
    }

    public static class VisualTipProvider
    {
        private static readonly ToolTip _toolTip = new ToolTip();

        /// <summary>
        /// Shows the text for a few seconds below the control; without a control nothing is
        /// shown.
        /// </summary>
        public static void ShowNotifyTip(Control control, string text, string caption, VisualTipNotifyIcon icon, VisualTipDisplayOptions options)
        {
            if (control == null)
                return;
            _toolTip.ToolTipTitle = caption ?? string.Empty;
            _toolTip.ToolTipIcon = icon == VisualTipNotifyIcon.Error ? ToolTipIcon.Error : icon == VisualTipNotifyIcon.Warning ? ToolTipIcon.Warning : icon == VisualTipNotifyIcon.Info ? ToolTipIcon.Info : ToolTipIcon.None;
            _toolTip.Show(text, control, 0, control.Height, 4000);
        }
    }
}
