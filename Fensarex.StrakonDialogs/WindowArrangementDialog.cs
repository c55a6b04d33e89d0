/*
 * Lets the user pick a window arrangement for each monitor from two toolbars of nine checkable
 * buttons and returns the choice through ShowWindowArrangementDialog. Buttons on the first toolbar
 * carry tags 1 to 9 and those on the second carry 11 to 19, so one click handler can route any
 * button to its toolbar by testing whether the tag is above 10. PushButtonWithTag makes each
 * toolbar act as a radio group, and the getters read back the checked tag, removing the offset of
 * 10 for the second monitor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.DialogsBase;

namespace Fensarex.StrakonDialogs
{
    public partial class WindowArrangementDialog : Dialog
    {
        public WindowArrangementDialog(int monitorCount, int arrangementMonitor1, int arrangementMonitor2)
        {

            InitializeComponent();

            _okButton.Click += new EventHandler(HandleOkButtonClick);
            LayoutMainControl(_mainPanel);
            _oneFullScreen.Text = _twoFullScreen.Text = Strings.WindowArrangement_FullScreen;
            _oneFullScreen.Image = _twoFullScreen.Image = WindowArrangement.Windows1;
            _oneVerticalSplit.Text = _twoVerticalSplit.Text = Strings.WindowArrangement_VerticalSplit;
            _oneVerticalSplit.Image = _twoVerticalSplit.Image = WindowArrangement.WindowsVertical2;
            _oneVerticalSplitA.Text = _twoVerticalSplitA.Text = Strings.WindowArrangement_VerticalSplit;
            _oneVerticalSplitA.Image = _twoVerticalSplitA.Image = WindowArrangement.WindowsVertical2A;
            _oneHorizontalSplit.Text = _twoHorizontalSplit.Text = Strings.WindowArrangement_HorizontalSplit;
            _oneHorizontalSplit.Image = _twoHorizontalSplit.Image = WindowArrangement.WindowsHorizontal2;
            _oneHorizontalSplitA.Text = _twoHorizontalSplitA.Text = Strings.WindowArrangement_HorizontalSplit;
            _oneHorizontalSplitA.Image = _twoHorizontalSplitA.Image = WindowArrangement.WindowsHorizontal2A;
            _oneVerticalRightSplit.Text = _twoVerticalRightSplit.Text = Strings.WindowArrangement_ThreeViewsRight;
            _oneVerticalRightSplit.Image = _twoVerticalRightSplit.Image = WindowArrangement.WindowsVertical3;
            _oneHorizontalTopSplit.Text = _twoHorizontalTopSplit.Text = Strings.WindowArrangement_ThreeViewsTop;
            _oneHorizontalTopSplit.Image = _twoHorizontalTopSplit.Image = WindowArrangement.WindowsHorizontal3;
            _oneFourViews.Text = _twoFourViews.Text = Strings.WindowArrangement_FourViews;
            _oneFourViews.Image = _twoFourViews.Image = WindowArrangement.Windows4;
            _oneVerticalRightSplitA.Text = _twoVerticalRightSplitA.Text = Strings.WindowArrangement_FourViewsRight;
            _oneVerticalRightSplitA.Image = _twoVerticalRightSplitA.Image = WindowArrangement.Windows5;
         
            // Only a count of exactly 1 disables the second monitor's group, and its toolbar still
            // gets a checked button below.
            if (monitorCount == 1 ) _monitor2.Enabled = false;

            // Values outside 1 to 9 fall back to tag 1, so the first toolbar starts with one
            // checked button.
            if ( arrangementMonitor1 > 0 && arrangementMonitor1 < 10 ) PushButtonWithTag ( arrangementMonitor1, _toolBarMonitor1);
            else PushButtonWithTag ( 1, _toolBarMonitor1 );

            // The second toolbar uses tags 11 to 19, so the stored value is offset by 10 (3 checks
            // tag 13); a single monitor or an out-of-range value checks tag 11.
            if ( arrangementMonitor2 > 0 && arrangementMonitor2 < 10 && monitorCount > 1) PushButtonWithTag ( arrangementMonitor2+10, _toolBarMonitor2);
            else PushButtonWithTag ( 11, _toolBarMonitor2 );
            
        }

        private void HandleOkButtonClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void HandleButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            if ( e.Button == null ) return;

            if (int.Parse(e.Button.Tag.ToString() ) > 10) PushButtonWithTag(int.Parse(e.Button.Tag.ToString() ), _toolBarMonitor2); 
                else PushButtonWithTag ( int.Parse(e.Button.Tag.ToString() ), _toolBarMonitor1);
        }

        /// <summary>
        /// Tags above 10 belong to the second toolbar, so clicking tag 14 re-checks only that
        /// toolbar and leaves the first untouched.
        /// </summary>
        private void toolStripButton_Click(object sender, EventArgs e)
        {
            int tag = int.Parse((sender as ToolStripButton).Tag.ToString());
            if (tag > 10) PushButtonWithTag(tag, _toolBarMonitor2);
            else PushButtonWithTag(tag, _toolBarMonitor1);
        }

        private int GetTagOfPushedButtonMonitor1()
        {
            return GetTagOfPushedButton( _toolBarMonitor1 );
        }

        /// <summary>
        /// Converts the tag back to the 1 to 9 range (tag 17 gives 7); 0, meaning nothing is
        /// checked, passes through unchanged.
        /// </summary>
        private int GetTagOfPushedButtonMonitor2()
        {

            int tag = GetTagOfPushedButton( _toolBarMonitor2 );
            if ( tag > 0 ) return tag - 10;
            else return tag;
            
        }

        /// <summary>
        /// Returns the tag of the first checked button in toolbar order, or 0 when none is checked;
        /// a non-button item or a non-numeric tag throws.
        /// </summary>
        private int GetTagOfPushedButton( Fensarex.DialogsBase.Controls.ToolBar group )
        {

            foreach (ToolStripButton b in group.Items)
            {
                if (b.Checked) return int.Parse(b.Tag.ToString());
            }
            return 0;
        }

        /// <summary>
        /// Checks the button whose tag equals tag and unchecks every other one; a tag that matches
        /// no button leaves the whole toolbar unchecked.
        /// </summary>
        private void PushButtonWithTag(int tag, Fensarex.DialogsBase.Controls.ToolBar group)
        {
            foreach (ToolStripButton b in group.Items)
            {
                if (b != null)
                {
                    if (int.Parse(b.Tag.ToString() ) == tag) b.Checked = true;
                    else b.Checked = false;
                }

            }
        }

        /// <summary>
        /// Writes the chosen values back through the ref parameters only after OK, and then returns
        /// false; otherwise it returns true. arrangementMonitor2 stays unchanged unless
        /// monitorCount is above 1.
        /// </summary>
        public static bool ShowWindowArrangementDialog(int monitorCount, ref int arrangementMonitor1, ref int arrangementMonitor2)
        {
            WindowArrangementDialog window = new WindowArrangementDialog(monitorCount, arrangementMonitor1, arrangementMonitor2);
            window.ShowDialog();
            if (window.DialogResult == DialogResult.OK)
            {
                arrangementMonitor1 = window.GetTagOfPushedButtonMonitor1();
                if (monitorCount > 1)
                {
                    arrangementMonitor2 = window.GetTagOfPushedButtonMonitor2();
                }
                 
                return false;
            }
            else  return true;
        }
    }
}
