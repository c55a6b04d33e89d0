/*
 * Shows a grid of selectable items in an XFlowLayoutPanel filled by a
 * ControlCollectionInitializer, and returns the tags of the chosen items. The static
 * ShowDrawingSelectDialog builds the dialog and calls InitializeDialogParams to set the selection
 * mode and load the items, optionally under a cancellable progress notice. It then shows the
 * dialog modally and writes the selected tags back. In SelectImmediately mode a single pick closes
 * the dialog with OK; in MultiSelect mode the OK and Cancel buttons end it. On Load the window is
 * resized to fit whole item cells, either freely or to the fixed column and/or row counts set by
 * SetAspectRatio.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Fensarex.DialogsBase;
using System.Linq;
using Fensarex.DialogsBase.Controls;

namespace Fensarex.StrakonDialogs
{
    public partial class DrawingSelectDialog : Fensarex.DialogsBase.Dialog
    {
        #region Events

        /// <summary>
        /// Raised for each element selection in the panel, before the dialog may close.
        /// </summary>
        public event EventHandler ElementSelected;

        #endregion

        #region Enum

        /// <summary>
        /// Chooses which sizing method runs on Load; the fixed counts it relies on come from
        /// SetAspectRatio.
        /// </summary>
        public enum AspectRatioTypes : int
        {
            Free = 0,
            FixedColumnCount = 1,
            FixedRowCount = 2,
            FixedRowAndColumnCount = 3
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Assigned in InitializeDialogParams and read by every sizing method, so the dialog must
        /// be initialized before it loads or is resized.
        /// </summary>
        private ControlCollectionInitializer _cci;

        #endregion

        #region Public Properties

        /// <summary>
        /// When true, InitializeDialogParams shows a cancellable progress notice while the items
        /// load.
        /// </summary>
        public bool WithLoadingNotifyDialog { get; set; }

        /// <summary>
        /// Turns false only when the loading notice is cancelled. Callers check it before showing
        /// the dialog.
        /// </summary>
        public bool AllowShowDialog { get; private set; }

        public AspectRatioTypes AspectRatio { get; private set; }

        /// <summary>
        /// int.MinValue marks a count that is not fixed; the same holds for FixedRowCount.
        /// </summary>
        public int FixedColumnCount { get; private set; }

        public int FixedRowCount { get; private set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Defaults to free sizing with no fixed counts. The selection mode, and with it the window
        /// style and buttons, is set later through InitializeDialogParams.
        /// </summary>
        public DrawingSelectDialog()
        {
            InitializeComponent();

            this._xFlowLayoutPanel.Parent = this;
            this._xFlowLayoutPanel.AutoScroll = true;

            this._xFlowLayoutPanel.ElementSelected += _xFlowLayoutPanel_elementSelected;
            this.AutoFocusControl = this._xFlowLayoutPanel;

            this.FhsEnabled = false;

            this.AllowShowDialog = true;
            this.AspectRatio = AspectRatioTypes.Free;
            this.FixedColumnCount = int.MinValue;
            this.FixedRowCount = int.MinValue;
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Subscribers are notified first, so they see the selection even when the dialog then
        /// closes.
        /// </summary>
        void _xFlowLayoutPanel_elementSelected(object sender, EventArgs e)
        {
            if(this.ElementSelected != null)
                this.ElementSelected(this, EventArgs.Empty);

            // Only immediate mode closes on selection; in MultiSelect mode the user confirms with
            // OK.
            if (this._xFlowLayoutPanel.SelectionMode == XFlowLayoutPanel.ElementSelectionModes.SelectImmediately)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        
        /// <summary>
        /// Lays out the panel, then resizes the window according to AspectRatio. A value outside
        /// the enum matches no case and leaves the size unchanged.
        /// </summary>
        private void DrawingSelectDialog_Load(object sender, EventArgs e)
        {
            this.LayoutMainControl(this._xFlowLayoutPanel);

            switch (this.AspectRatio)
            {
                case AspectRatioTypes.Free:
                    this.AdjustSize();
                    break;
                case AspectRatioTypes.FixedColumnCount:
                    this.AdjustSizeFixedColumns();
                    break;
                case AspectRatioTypes.FixedRowCount:
                    this.AdjustSizeFixedRows();
                    break;
                case AspectRatioTypes.FixedRowAndColumnCount:
                    this.AdjustSizeFixedColumnsAndRows();
                    break;
            }                

        }
        
        /// <summary>
        /// Handles cancellation of the loading notice. It sets Break on the initializer, detaches
        /// from and closes the notice, and clears AllowShowDialog, so that InitializeDialogParams
        /// and ShowDrawingSelectDialog return without showing the dialog.
        /// </summary>
        private void dlg_NotifyDialogCanceled(object sender, EventArgs e)
        {
            NotifyDialog dlg = sender as NotifyDialog;

            this._cci.Break = true;

            dlg.NotifyDialogCanceled -= this.dlg_NotifyDialogCanceled;
            dlg.Close();

            this.AllowShowDialog = false;
        }

        /// <summary>
        /// Runs when the form is first shown, after Load has sized it, and aligns the panel's
        /// marked and selected items.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            this._xFlowLayoutPanel.SynchronizeMarkedAndSelected();
        }

        /// <summary>
        /// After a user resize, the window is re-fitted to whole cells with the free rule, whatever
        /// AspectRatio is set.
        /// </summary>
        protected override void OnResizeEnd(EventArgs e)
        {
            base.OnResizeEnd(e);

            this.AdjustSize();
            this._xFlowLayoutPanel.Refresh();
        }

        /// <summary>
        /// Key codes 27 and 13 are Escape and Enter. Escape cancels only in immediate mode. Enter
        /// checks the marked item in immediate mode. In MultiSelect mode with temporary
        /// multi-select allowed, Enter first switches the panel back to immediate mode directly,
        /// which bypasses the SelectionMode property, so the window style and buttons stay as they
        /// were.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            if (e.KeyChar == 27 && this._xFlowLayoutPanel.SelectionMode == XFlowLayoutPanel.ElementSelectionModes.SelectImmediately)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            else if (e.KeyChar == 13 && this._xFlowLayoutPanel.SelectionMode == XFlowLayoutPanel.ElementSelectionModes.SelectImmediately)
            {
                this._xFlowLayoutPanel.CheckMarkedItem();
            }
            else if (e.KeyChar == 13 && this._xFlowLayoutPanel.SelectionMode == XFlowLayoutPanel.ElementSelectionModes.MultiSelect &&
                                this._xFlowLayoutPanel.AllowTempMultiSelect)
            {
                this._xFlowLayoutPanel.SelectionMode = XFlowLayoutPanel.ElementSelectionModes.SelectImmediately;
                this._xFlowLayoutPanel.CheckMarkedItem();
            }
        }       

        #endregion

        #region Property Accessing

        /// <summary>
        /// Casts each tag from the panel to T with Cast, which throws InvalidCastException for a
        /// tag of another type.
        /// </summary>
        public T[] GetSelectedTags<T>()
        {
            return this._xFlowLayoutPanel.GetSelectedTags().Cast<T>().ToArray();
        }

        #endregion

        /// <summary>
        /// Setting the mode also sets the window style and buttons: immediate mode shows no
        /// buttons, and MultiSelect shows OK and Cancel.
        /// </summary>
        public XFlowLayoutPanel.ElementSelectionModes SelectionMode
        {
            get { return this._xFlowLayoutPanel.SelectionMode; }
            set 
            {
                this._xFlowLayoutPanel.SelectionMode = value;

                switch (this._xFlowLayoutPanel.SelectionMode)
                {
                    case XFlowLayoutPanel.ElementSelectionModes.SelectImmediately:
                        this.WindowStyle = Fensarex.StrakonUtil.WindowStyle.DocDialog;
                        this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.None;
                        break;
                    case XFlowLayoutPanel.ElementSelectionModes.MultiSelect:
                        this.WindowStyle = Fensarex.StrakonUtil.WindowStyle.NeutralDialog;
                        this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.Ok_Cancel;

                        // These handlers are attached on each MultiSelect assignment. Because they
                        // only set DialogResult, a repeat just sets the same value again.
                        this._okButton.Click += new EventHandler(HandleOkButtonClick);
                        this._cancelButton.Click += new EventHandler(HandleCancelButtonClick);
                        break;
                }
            }
        }

        public bool AllowTempMultiSelect
        {
            get { return this._xFlowLayoutPanel.AllowTempMultiSelect; }
            set { this._xFlowLayoutPanel.AllowTempMultiSelect = value; }
        }

        /// <summary>
        /// Order matters. The selection mode is set first, and the initializer receives the panel
        /// as its owner before it creates the items. The optional notice is hooked before loading
        /// so a cancel can reach dlg_NotifyDialogCanceled.
        /// </summary>
        public void InitializeDialogParams(ControlCollectionInitializer itemActivator, int selectionMode, bool allowTempMultiSelect,
                                            object[] views, string[] texts, string[] tooltipTexts, int[] tags,
                                            int[] selectedTags, int[] notAllowedForRemoveTags)
        {            
            this.SetElementSelectionMode(selectionMode, allowTempMultiSelect);

            this._cci = itemActivator;
            this._cci.CollectionOwner = this._xFlowLayoutPanel;

            NotifyDialog dlg = null;

            if (this.WithLoadingNotifyDialog)
            {
                dlg = NotifyDialog.ShowNotifyWithProgressBar(Strings.Report, new string[]{ Strings.GraphicLoadingNotifyMessage });
                dlg.NotifyDialogCanceled += this.dlg_NotifyDialogCanceled;
            }

            this._cci.InitializeControlCollection(views, texts, tooltipTexts, tags, selectedTags, notAllowedForRemoveTags);

            // After a cancel the handler has already closed the notice, so sizing is skipped here.
            if (this.AllowShowDialog == false)
                return;

            if (dlg != null)
            {
                dlg.NotifyDialogCanceled -= this.dlg_NotifyDialogCanceled;
                dlg.Close();
                dlg = null;
            }

            // Fixed aspect modes are sized only on Load; free mode is fitted now and again on
            // Load.
            if(this.AspectRatio == AspectRatioTypes.Free)
                this.AdjustSize();
        }

        /// <summary>
        /// Validates the counts for the chosen mode and sets the unused count to int.MinValue. For
        /// example, FixedColumnCount with cCount 4 and rCount 0 stores 4 and MinValue, while
        /// FixedRowCount with rCount 0 throws ArgumentException. AspectRatio is assigned before
        /// validation, so it keeps the new value even when the call throws.
        /// </summary>
        public void SetAspectRatio(AspectRatioTypes aspectRatio, int cCount, int rCount)
        {
            this.AspectRatio = aspectRatio;

            if (this.AspectRatio == AspectRatioTypes.Free)
            {
                this.FixedColumnCount = int.MinValue;
                this.FixedRowCount = int.MinValue;
            }
            else if (this.AspectRatio == AspectRatioTypes.FixedRowAndColumnCount && cCount > 0 && rCount > 0)
            {
                this.FixedColumnCount = cCount;
                this.FixedRowCount = rCount;
            }
            else if(this.AspectRatio == AspectRatioTypes.FixedColumnCount && cCount > 0)
            {
                this.FixedColumnCount = cCount;
                this.FixedRowCount = int.MinValue;
            }
            else if (this.AspectRatio == AspectRatioTypes.FixedRowCount && rCount > 0)
            {
                this.FixedColumnCount = int.MinValue;
                this.FixedRowCount = rCount;
            }
            else
            {
                throw new ArgumentException(string.Format("The value of cCount or rCount is not valid for {0}", aspectRatio.ToString()));
            }
        }

        /// <summary>
        /// A value of 0 selects immediate mode with the caller's temporary multi-select flag. A
        /// value of 1, or any other value, selects MultiSelect, where temporary multi-select is
        /// forced off.
        /// </summary>
        private void SetElementSelectionMode(int selectionMode, bool allowTempMultiSelect)
        {
            switch (selectionMode)
            {
                case 0:
                    this.SelectionMode = XFlowLayoutPanel.ElementSelectionModes.SelectImmediately;
                    this._xFlowLayoutPanel.AllowTempMultiSelect = allowTempMultiSelect;
                    break;
                case 1:
                default:
                    this.SelectionMode = XFlowLayoutPanel.ElementSelectionModes.MultiSelect;
                    this._xFlowLayoutPanel.AllowTempMultiSelect = false;
                    break;
            }
        }

            /// <summary>
            /// Resizes the window so the panel's client area holds a whole number of item cells. A
            /// cell is ControlSize plus margins. DivRem gives how many cells fit and the leftover
            /// pixels, and subtracting the leftover drops the partial cell. For example, client
            /// width 500, no padding and a cell of 100+3+3=106 give 4 columns with 76 left over, so
            /// Width shrinks by 76.
            /// </summary>
            private void AdjustSize()
        {
            // Scroll bars are turned off so ClientSize is measured without them.
            this._xFlowLayoutPanel.AutoScroll = false;

            int borderW, borderH;
            int colCount = Math.DivRem(_xFlowLayoutPanel.ClientSize.Width - this._xFlowLayoutPanel.Padding.Left - this._xFlowLayoutPanel.Padding.Right,
                                        this._cci.ControlSize.Width + 
                                        this._cci.ControlMargin.Left + this._cci.ControlMargin.Right, 
                                        out borderW);
            
            
            
            int rowCount = Math.DivRem(_xFlowLayoutPanel.ClientSize.Height - this._xFlowLayoutPanel.Padding.Top - this._xFlowLayoutPanel.Padding.Bottom, 
                                        this._cci.ControlSize.Height + 
                                        this._cci.ControlMargin.Top + this._cci.ControlMargin.Bottom,
                                        out borderH);
            
            

            // When not even one cell fits, the leftover is smaller than a cell, so subtracting a
            // whole cell makes it negative and the window grows to fit exactly one. For example, a
            // leftover of 60 with a cell of 106 gives -46, which widens the window by 46.
            if (colCount == 0 && rowCount == 0)
            {
                borderW = borderW - (this._cci.ControlSize.Width + this._cci.ControlMargin.Left + this._cci.ControlMargin.Right);
                borderH = borderH - (this._cci.ControlSize.Height + this._cci.ControlMargin.Top + this._cci.ControlMargin.Bottom);
            }
            else if (colCount == 0 && rowCount > 0)
            {
                borderW = borderW - (this._cci.ControlSize.Width + this._cci.ControlMargin.Left + this._cci.ControlMargin.Right);

                // When only one direction lacks room, the other direction also adds the panel
                // frame thickness (Size minus ClientSize) to the amount removed.
                borderH = borderH + (this._xFlowLayoutPanel.Size.Height - this._xFlowLayoutPanel.ClientSize.Height);
            }
            else if (colCount > 0 && rowCount == 0)
            {
                borderH = borderH - (this._cci.ControlSize.Height + this._cci.ControlMargin.Top + this._cci.ControlMargin.Bottom);

                borderW = borderW + (this._xFlowLayoutPanel.Size.Width - this._xFlowLayoutPanel.ClientSize.Width);
            }

            this.Width = this.Width - borderW;
            this.Height = this.Height - borderH;
            

            // With scrolling back on, a visible vertical bar narrows the client area, so the
            // window widens by the bar's width. A horizontal bar does not change the size; HScroll
            // is switched off instead.
            this._xFlowLayoutPanel.AutoScroll = true;

            borderW = borderH = 0;

            if (this._xFlowLayoutPanel.VerticalScroll.Visible)
                borderW = this._xFlowLayoutPanel.Size.Width - this._xFlowLayoutPanel.ClientSize.Width;


            if (this._xFlowLayoutPanel.HorizontalScroll.Visible)
                borderH = this._xFlowLayoutPanel.Size.Height - this._xFlowLayoutPanel.ClientSize.Height;

            if (borderW > 0)
                this.Width += borderW;

            if (borderH > 0)
                this._xFlowLayoutPanel.HScroll = false;
        }

        private void AdjustSizeFixedColumns()
        {
            int fixedColsWidth = (this._cci.ControlSize.Width +
                                        this._cci.ControlMargin.Left + this._cci.ControlMargin.Right) *
                                        this.FixedColumnCount + this._xFlowLayoutPanel.Padding.Left +
                                        this._xFlowLayoutPanel.Padding.Right;

            int rCount, rem;
            // Row count rounds up: 10 items in 4 columns gives 2 remainder 2, so 3 rows.
            // SetAspectRatio ensures a positive column count in this mode.
            rCount = Math.DivRem(this._xFlowLayoutPanel.Controls.Count, this.FixedColumnCount, out rem);
            if (rem != 0)
                rCount = rCount + 1;

            int neededRowsHeigth = (this._cci.ControlSize.Height +
                                        this._cci.ControlMargin.Top + this._cci.ControlMargin.Bottom) *
                                        rCount + this._xFlowLayoutPanel.Padding.Top +
                                        this._xFlowLayoutPanel.Padding.Bottom;

            this._xFlowLayoutPanel.AutoScroll = false;
            // The difference between the current and needed client size is subtracted from the
            // window, leaving the client area exactly the needed size with scrolling off.
            int borderW = this._xFlowLayoutPanel.ClientSize.Width - fixedColsWidth;
            int borderH = this._xFlowLayoutPanel.ClientSize.Height - neededRowsHeigth;
            this.Width = this.Width - borderW;
            this.Height = this.Height - borderH;
        }

        private void AdjustSizeFixedRows()
        {
            int fixedRowsHeigth = (this._cci.ControlSize.Height +
                                        this._cci.ControlMargin.Top + this._cci.ControlMargin.Bottom) *
                                        this.FixedRowCount + this._xFlowLayoutPanel.Padding.Top +
                                        this._xFlowLayoutPanel.Padding.Bottom;

            int cCount, rem;
            // Column count rounds up the same way: 7 items over 3 rows gives 3 columns.
            cCount = Math.DivRem(this._xFlowLayoutPanel.Controls.Count, this.FixedRowCount, out rem);
            if (rem != 0)
                cCount = cCount + 1;

            int neededColsWidth = (this._cci.ControlSize.Width +
                                                this._cci.ControlMargin.Left + this._cci.ControlMargin.Right) *
                                                cCount + this._xFlowLayoutPanel.Padding.Left +
                                                this._xFlowLayoutPanel.Padding.Right;

            this._xFlowLayoutPanel.AutoScroll = false;
            int borderW = this._xFlowLayoutPanel.ClientSize.Width - neededColsWidth;
            int borderH = this._xFlowLayoutPanel.ClientSize.Height - fixedRowsHeigth;
            this.Width = this.Width - borderW;
            this.Height = this.Height - borderH;
        }

        /// <summary>
        /// Sizes the window to exactly the fixed grid regardless of item count. The window does not
        /// grow for items beyond columns × rows, and AutoScroll is left off.
        /// </summary>
        private void AdjustSizeFixedColumnsAndRows()
        {
            int fixedColsWidth = (this._cci.ControlSize.Width +
                                        this._cci.ControlMargin.Left + this._cci.ControlMargin.Right) *
                                        this.FixedColumnCount + this._xFlowLayoutPanel.Padding.Left +
                                        this._xFlowLayoutPanel.Padding.Right;

            int fixedRowsHeigth = (this._cci.ControlSize.Height +
                                        this._cci.ControlMargin.Top + this._cci.ControlMargin.Bottom) *
                                        this.FixedRowCount + this._xFlowLayoutPanel.Padding.Top +
                                        this._xFlowLayoutPanel.Padding.Bottom;

            this._xFlowLayoutPanel.AutoScroll = false;
            int borderW = this._xFlowLayoutPanel.ClientSize.Width - fixedColsWidth;
            int borderH = this._xFlowLayoutPanel.ClientSize.Height - fixedRowsHeigth;
            this.Width = this.Width - borderW;
            this.Height = this.Height - borderH;

        }

        /// <summary>
        /// Attached only through the SelectionMode setter in MultiSelect mode, as is the cancel
        /// handler.
        /// </summary>
        private void HandleOkButtonClick(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void HandleCancelButtonClick(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Null or empty means nothing is selected. Immediate mode compares only with the first
        /// tag, while MultiSelect accepts a match anywhere.
        /// </summary>
        private bool IsItemSelected(int[] selectedTags, int value)
        {
            if (selectedTags == null || selectedTags.Length == 0) return false;

            if (this.SelectionMode == XFlowLayoutPanel.ElementSelectionModes.SelectImmediately)
                return value == selectedTags[0];
            else
                return selectedTags.Contains(value);
        }

        /// <summary>
        /// Builds the dialog, protects the first firstIndexAllowedForRemove tags from removal,
        /// loads the items, shows the dialog modally and writes the result into selectedTags. For
        /// example, tags {5, 8, 9} with firstIndexAllowedForRemove 2 protect 5 and 8; with 0 the
        /// loop stops at once and null is passed.
        /// </summary>
        public static void ShowDrawingSelectDialog(int itemWidthLimit, int itemHeightLimit, Color itemBackgroundColor,
                                                    int selectionMode, bool allowTempMultiSelect,
                                                    string[] locations, string[] texts, string[] tooltipTexts, int[] tags,
                                                    ref int[] selectedTags, int firstIndexAllowedForRemove = 0)
        {
            var dlg = new DrawingSelectDialog();

            // More than 100 items turns on the cancellable loading notice.
            dlg.WithLoadingNotifyDialog = tags.Length > 100;
            List<int> specialTagsForRemove = new List<int>();
            for (int i = 0; i < tags.Length; i++)
            {
                if (i == firstIndexAllowedForRemove)
                    break;

                specialTagsForRemove.Add(tags[i]);
            }


            // Each cell is ControlSize plus a 3-pixel margin on every side, so the sizing methods
            // step by itemWidthLimit+6 and itemHeightLimit+6.
            var cci = new ControlCollectionInitializer()
            {
                ControlSize = new System.Drawing.Size(itemWidthLimit, itemHeightLimit),
                ControlMargin = new Padding(3),
                ControlPadding = new Padding(15),
                ItemBorderThickness = 1,
                ControlBackColor = itemBackgroundColor,
            };

            dlg.InitializeDialogParams(itemActivator: cci, selectionMode: selectionMode, allowTempMultiSelect: allowTempMultiSelect,
                                        views: locations, texts: texts, tooltipTexts: tooltipTexts, tags: tags, selectedTags: selectedTags,
                                        notAllowedForRemoveTags: specialTagsForRemove.Count == 0 ? null : specialTagsForRemove.ToArray());

            // If loading was cancelled, the method returns without showing the dialog and leaves
            // selectedTags unchanged.
            if (dlg.AllowShowDialog == false)
                return;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                selectedTags = dlg.GetSelectedTags<int>();
            }
            else
            {
                // On cancel, only the negative tags among the panel's selected items are kept.
                selectedTags = dlg.GetSelectedTags<int>().Where(k => k < 0).ToArray();
            }
        }
    }
}
