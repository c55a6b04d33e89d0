/*
 * A tool-style dialog without standard buttons that wraps one TableSelect control and ends with OK
 * as soon as an item is clicked. A subclass fills the table through SetConfigItems. Callers
 * preselect a tag through SelectedTags, usually via ShowTableSelectDialog, which also reads the
 * chosen tag back as an int. On Load the form is sized around the table, and on Shown the table's
 * MouseToSelected is called. Escape ends the dialog with Cancel, but only when it has no cancel
 * button and shows a control box.
 */
using System;
using System.Windows.Forms;
using Fensarex.DialogsBase.Controls;
using Fensarex.StrakonUtil;

namespace Fensarex.DialogsBase
{
    /// <summary>
    /// TableSelectDialog is a generic dialog
    /// in which one item can be selected. 
    /// </summary>
    public class TableSelectDialog : Dialog
    {
        private System.ComponentModel.IContainer components;
        private TableSelect _tableSelect;

        public TableSelectDialog()
        {
            InitializeComponent();

            ButtonSet = Dialog.StandardButtonSets.None;
            ShowLogo = false;
            WindowStyle = Fensarex.StrakonUtil.WindowStyle.Tools;

            this.AutoFocusControl = this._tableSelect;
            _tableSelect.TableRepresentation = true;
            _tableSelect.OnClickSelect += OnItemSelected;
        }

        private void TableSelectDialog_Load(object sender, EventArgs e)
        {
            LayoutMainControl(_tableSelect);
        }

        #region overrides

        /// <summary>
        /// Makes the table select on the first click, caps it at maxColumns columns, then adds the
        /// items with or without their text.
        /// </summary>
        protected void SetConfigItems(int maxColumns, bool withText, params IconConfigItem[] config)
        {
            _tableSelect.MaxColumns = maxColumns;
            _tableSelect.TableSelection = TableSelection.SelectImmediately;
            bool arrange = true;
            _tableSelect.Add(config, withText, arrange);
        }
        #endregion

        #region event handlers

        /// <summary>
        /// Setting DialogResult on a modal form closes it, so one click both selects and dismisses
        /// the dialog.
        /// </summary>
        private void OnItemSelected(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void TableSelectDialog_KeyPress(object sender, KeyPressEventArgs e)
        {
            // escape_key
            if (e.KeyChar == 27 && this._cancelButton == null && this.ControlBox)
            {
                // Handled marks the Escape key as consumed before the form is closed with Cancel.
                this.DialogResult = DialogResult.Cancel;
                e.Handled = true;
                this.Close();
            }            
        }

        #endregion

        protected override void ChangeDialogDimensions()
        {
            // The whole window size, not just the client area, is taken from the table's minimum
            // size. Windows keeps the form at its MinimumSize (the table's plus the frame, set by
            // LayoutMainControl), so every row shows; Mono does not, so it is kept here.
            System.Drawing.Size size = _tableSelect.MinimumSize;
            this.Height = Math.Max(size.Height, MinimumSize.Height);
            this.Width = Math.Max(size.Width, MinimumSize.Width);
        }

        public static bool ShowTableSelectDialog(TableSelectDialog dlg, ref int selected)
        {
            // The incoming value becomes the single preselected tag. Only on OK is the first
            // selected tag cast back to int and written to selected, so the tags must be boxed
            // ints or the cast throws; on Cancel, selected keeps its value and the method returns
            // false.
            dlg.SelectedTags = new object[] { selected };
                
            if (DialogResult.OK == dlg.ShowDialog())
            {
                selected = (int)dlg.SelectedTags[0];
                return true; 
            }
            return false;
        }

        public object[] SelectedTags
        {
            get { return _tableSelect.SelectedTags; }
            set { _tableSelect.SelectedTags = value; }
        }

        public TableSelect TableSelect
        {
            get { return _tableSelect; }
        }

        private void TableSelectDialog_Shown(object sender, EventArgs e)
        {
            _tableSelect.MouseToSelected();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Fensarex.DialogsBase.Controls.Border border1 = new Fensarex.DialogsBase.Controls.Border();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TableSelectDialog));
            this._tableSelect = new Fensarex.DialogsBase.Controls.TableSelect();
            this.SuspendLayout();
            // 
            // _tableSelect
            // 
            border1.Bottom = 0;
            border1.Left = 0;
            border1.Right = 0;
            border1.Top = 0;
            this._tableSelect.Border = border1;
            this._tableSelect.ItemFlow = false;
            resources.ApplyResources(this._tableSelect, "_tableSelect");
            this._tableSelect.Marked = false;
            this._tableSelect.MaxColumns = 0;
            this._tableSelect.MaxRows = 0;
            this._tableSelect.MinColumns = 1;
            this._tableSelect.MinItems = 1;
            this._tableSelect.Name = "_tableSelect";
            this._tableSelect.SelectedTags = new object[0];
            this._tableSelect.TableRepresentation = true;
            this._tableSelect.TableSelection = Fensarex.DialogsBase.Controls.TableSelection.SelectImmediately;
            // 
            // TableSelectDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tableSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "TableSelectDialog";
            this.ShowLogo = false;
            this.WindowStyle = Fensarex.StrakonUtil.WindowStyle.Tools;
            this.Load += new System.EventHandler(this.TableSelectDialog_Load);
            this.Shown += new System.EventHandler(this.TableSelectDialog_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TableSelectDialog_KeyPress);
            this.Controls.SetChildIndex(this._tableSelect, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
