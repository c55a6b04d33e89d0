/*
 * Lets the user edit a fixed set of named line attributes in a grid. ShowDialog turns the parallel
 * name, description, pen and line-type lists into a sortable binding list, stores the filename,
 * mode and wall-part values in fields, and then shows the modal form. The Load handler reads those
 * fields, so they must be set before the form opens. Clicking a pen or line-type cell opens an
 * outside picker and writes the result into the row object. After OK, only descriptions, pens and
 * line types are copied back through the ref lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// Dialog to administrate the line attributes
    /// </summary>
    public partial class LineAttributesDialog : DialogsBase.Dialog
    {
        #region prepared usage with inheritance visible in Views in c# forms designer (.cs[Design])
        /// <summary>
        /// Definition of the list of line attributes
        /// </summary>
        DialogsBase.SortableBindingList<LineAttribute> _lineAttributeList;
        #endregion

        /// <summary>
        /// Filename of the definition file
        /// </summary>
        private string _filename;

        /// <summary>
        /// When true, the Load handler adds an active or non-active suffix to the title, chosen
        /// from _wallPartsActive.
        /// </summary>
        private bool _wallParts;
        private int _wallPartsActive;

        /// <summary>
        /// Only the value 1 makes row changes get reported through Strakon.LineAttribsRowChanged.
        /// </summary>
        private int _mode;

        /// <summary>
        /// Constructor
        /// </summary>
        public LineAttributesDialog()
        {
            InitializeComponent();
            LayoutMainControl(_mainPanel);
            // Setting DialogResult closes the modal form, which lets ShowDialog copy the edits
            // back.
            _okButton.Click += HandleOkButtonClick;
        }

        /// <summary>
        /// Load the data of the line attribute definition file to the dialog
        /// </summary>
        private void PenAndLineTypeModificationDialog_Load(object sender, EventArgs e)
        {
            // The list only exists once ShowDialog has built it, so the grid is bound here rather
            // than through the designer's binding source.
            _dataGridView.DataSource = _lineAttributeList;

            // update title with project data
            if (_filename != "")
            {
                // For example, a filename "a.sys" turns a title "Line attributes" into "Line
                // attributes (a.sys)".
                Text = Text + " (" + _filename + ")";
            }

            // wallpart for boards
            if (_wallParts)
            {
                string state = LineAttributesStrings.Active;
                // 0 means non-active; any other value keeps the active text.
                if (_wallPartsActive == 0) state = LineAttributesStrings.NonActive; 
                Text = Text + " - " + state;
            }
            
        }

        /// <summary>
        /// Check if a cell is clicked, to adjust the pen or line type
        /// </summary>
        private void _dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            //
            // Ignore clicks outside the cells.
            //
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;

            if (e.ColumnIndex == _penColumn.Index)
            {
                // The pen is passed by ref, and whatever value the call leaves in color is written
                // back to the row.
                int color = _lineAttributeList[e.RowIndex].Pen;
                Strakon.ShowPenDialog(ref color);
                _lineAttributeList[e.RowIndex].Pen = color;
            }

            if (e.ColumnIndex == _lineTypeColumn.Index)
            {
                int oldlinetype = _lineAttributeList[e.RowIndex].LineType;
                int linetype = 0;
                // If the picker succeeds, the chosen type is stored; otherwise the old value is
                // written back.
                if (Exports.ShowLineTypeSelectDialog(oldlinetype, ref linetype))
                {
                    _lineAttributeList[e.RowIndex].LineType = linetype;
                }
                else
                {
                    _lineAttributeList[e.RowIndex].LineType = oldlinetype;
                }
            }

            // The row object was changed directly rather than through the grid, so the cell is
            // redrawn explicitly.
            _dataGridView.UpdateCellValue(e.ColumnIndex, e.RowIndex);
        }

        private void HandleOkButtonClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Execute the dialog
        /// </summary>
        public bool ShowDialog(int mode, string filename, bool wallParts, int wallPartsActive,
            List<string> names, ref List<string> descriptions, ref List<int> pens, ref List<int> lineTypes)
        {
            // These fields are filled before ShowDialog() because the Load handler reads them.
            _lineAttributeList = LineAttribute.MakeList(names, descriptions, pens, lineTypes);
            _filename = filename;
            _mode = mode;
            _wallParts = wallParts;
            _wallPartsActive = wallPartsActive;

            if (ShowDialog() == DialogResult.OK)
            {
                // Names are input only; on Cancel the ref lists are left untouched.
                LineAttribute.GetDataFromList(_lineAttributeList, ref descriptions, ref pens, ref lineTypes);            
                return true;
            }
            else
                   return false;
        }

        private void _dataGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (_mode == 1)
            {
                Strakon.LineAttribsRowChanged(_lineAttributeList[e.RowIndex].Name);
            }
        }
    }
}
