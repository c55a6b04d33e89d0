using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// Non-modal window that collects the statistics of a drawing while the host counts them:
    /// segment lines, positions with their maximum and existing numbers, and info lines. Once
    /// ready, the user closes it.
    /// </summary>
    public class DrawingStatistics : Form
    {
        private readonly ListView _listView;
        private readonly Button _closeButton;

        public DrawingStatistics()
        {
            _listView = new ListView();
            _listView.Dock = DockStyle.Fill;
            _listView.View = View.Details;
            _listView.FullRowSelect = true;
            _listView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            _listView.Columns.Add(string.Empty, 260);
            _listView.Columns.Add("Max", 80, HorizontalAlignment.Right);
            _listView.Columns.Add(string.Empty, 80, HorizontalAlignment.Right);

            _closeButton = new Button();
            _closeButton.Text = "OK";
            _closeButton.Dock = DockStyle.Bottom;
            _closeButton.Enabled = false;
            _closeButton.Click += (sender, e) => Close();

            Controls.Add(_listView);
            Controls.Add(_closeButton);
            ClientSize = new Size(440, 360);
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            MinimizeBox = false;
        }

        public static DrawingStatistics ShowBeginDrawingStatistics(string title)
        {
            var dlg = new DrawingStatistics();
            dlg.Text = title;
            IWin32Window owner = StrakonHwndWrapper.GetStrakonHwnd();
            if (owner != null)
                dlg.Show(owner);
            else
                dlg.Show();
            return dlg;
        }

        /// <summary>
        /// One line holding the numbers of a segment.
        /// </summary>
        public static void AddSegment(DrawingStatistics dlg, int[] seg)
        {
            dlg.AddLine(string.Join("  ", Array.ConvertAll(seg, v => v.ToString())));
        }

        /// <summary>
        /// One line per position: its text, the maximum and the existing number.
        /// </summary>
        public static void AddPosition(DrawingStatistics dlg, string[] txt, int[] max, int[] exist)
        {
            for (int i = 0; i < txt.Length; i++)
            {
                dlg.AddLine(txt[i],
                    i < max.Length ? max[i].ToString() : string.Empty,
                    i < exist.Length ? exist[i].ToString() : string.Empty);
            }
        }

        public static void AddInfo(DrawingStatistics dlg, string[] text)
        {
            foreach (string line in text)
                dlg.AddLine(line);
        }

        /// <summary>
        /// The statistics are complete: the window stays open for the user, and the caller's
        /// reference is cleared.
        /// </summary>
        public static void ShowReadyDrawingStatistics(ref DrawingStatistics dlg)
        {
            dlg._closeButton.Enabled = true;
            dlg.AcceptButton = dlg._closeButton;
            if (dlg.Visible)
                dlg.Activate();
            dlg = null;
        }

        private void AddLine(params string[] columns)
        {
            _listView.Items.Add(new ListViewItem(columns));
            _listView.EnsureVisible(_listView.Items.Count - 1);
            _listView.Update();
        }
    }
}
