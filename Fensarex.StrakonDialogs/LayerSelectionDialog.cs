/*
 * Shows a modal grid of layers so the user can pick one, and returns the picked layer's number.
 * The constructor builds one row per layer, hands the rows to the filter control, and preselects
 * the row whose number matches the one passed in. The OK button and a double click on a row both
 * go through PrepareClose, which stores the number from the current row. ShowLayerSelectionDialog
 * wraps all of this and writes the chosen number back through a ref parameter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Fensarex.Util;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.StrakonInterfaces.DrawingData;
using Settings = Fensarex.Util.Settings;

namespace Fensarex.StrakonDialogs
    {
    /// <summary>
    /// LayerSelectionDialog zur Auswahl einer Layer.
    /// </summary>
    public class LayerSelectionDialog : Dialog
        {
        /// <summary>
        /// Holds a layer number, not a row index, because PrepareClose reads it from column 1.
        /// </summary>
        private int _selectedItem;

        private IContainer components = null;
        private Panel _mainPanel;
        private DataGridViewFilter _dataGridViewFilter;
        private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
        private DataGridViewTextBoxColumn _indexLayer;
        private DataGridViewTextBoxColumn _numberLayer;
        private DataGridViewTextBoxColumn _nameLayer;

        public LayerSelectionDialog( string title, IList<Layer> layers, int selectedLayer )
            {
            InitializeComponent();

            Text = title;

            //  Controls laden

            //  Layers
            Fill( layers );

            _okButton.Click += HandleOkButtonClick;

            DataGridViewColumn indexColumn = _dataGridView.Columns[ 1 ];
            // Fits the number column to its header text plus 5 pixels. For example, a 123.6 px
            // header gives 128.6, which is truncated to 128.
            int width = (int)CreateGraphics().MeasureString( indexColumn.HeaderText, Font ).Width + 5;
            // Keeps the column at least 100 px wide, so a measured 85 becomes 100.
            indexColumn.Width = width > 100 ? width : 100;

            LayoutMainControl( _mainPanel );
            MinimumSize = new Size( 354, 254 );
            // Sets the preselection only after Fill, because SelectRowForLayer needs the rows to
            // be in place before it can search them.
            SelectedItem = selectedLayer;
            SelectRowForLayer( SelectedItem );
            }
        
		/// <summary>
		/// Lets the user filter by layer number (column 1) or by layer name (column 2); the column
		/// indexes must match the column order set up in InitializeComponent.
		/// </summary>
		private void DefineFilters()
			{
            List<GridFilter> filters = new List<GridFilter>();
            filters.Add( new GridFilter( LayerSelectionStrings.LayerNumber, LayerSelectionStrings.LayerNumber, new int[] { 1 } ) );
            filters.Add( new GridFilter( LayerSelectionStrings.LayerName, LayerSelectionStrings.LayerName, new int[] { 2 } ) );
            _dataGridViewFilter.SetFilters( filters );
            // Runs after SetFilters so the filter menu's check marks match the filters that were
            // just set.
            _dataGridViewFilter.UpdateMenuItemsCheckedState();
		    _dataGridViewFilter.ToolTip = LayerSelectionStrings.LayerFilter + " ";
		    }
        
        /// <summary>
        /// Füllt die Liste der Layers. In der ersten Spalte ist der Index angegeben,
        /// danach die Layer-Nummer und der Layer-Name.
        /// </summary>
		private void Fill( IList<Layer> layers )
			{
            // Counts the layers in input order; the count becomes the zero-based value shown in
            // the first column.
            int i = 0;
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            foreach ( Layer layer in layers )
                {
                DataGridViewRow row = new DataGridViewRow();

                DataGridViewTextBoxCell cellIndex = new DataGridViewTextBoxCell();
                cellIndex.Value = i;
                row.Cells.Add( cellIndex );

                DataGridViewTextBoxCell cellNumber = new DataGridViewTextBoxCell();
                cellNumber.Value = layer.Number;
                row.Cells.Add( cellNumber );

                DataGridViewTextBoxCell cellName = new DataGridViewTextBoxCell();
                cellName.Value = layer.Text;
                row.Cells.Add( cellName );

                rows.Add( row );

                i++;
                }

            // Rows are only built here; the filter control places them in the grid.
            _dataGridViewFilter.SetDataGridViewAndRows( _dataGridView, rows );
            }

        private void PrepareClose()
            {
            // With no current row, for example when the filter hides every row, OK does nothing
            // and the dialog stays open.
            if ( _dataGridView.CurrentRow == null )
                return;

            // The unboxing cast only works when the cell holds an int, so Layer.Number must be an
            // int.
            SelectedItem = (int)_dataGridView.CurrentRow.Cells[ 1 ].Value;
            DialogResult = DialogResult.OK;
            Close();
            }

        // Control events / methods ---------------------------------------------------------------

        #region OnLoad
        protected override void OnLoad( EventArgs e )
            {
            base.OnLoad( e );
            }
        #endregion

        #region save / load settings
        protected override void SaveSettings( Settings settings )
            {
            // Saves the grid layout and the filter state under separate keys; LoadSettings reads
            // them back with the same keys.
            ControlSettings.SaveGridSettings( settings, "Grid", _dataGridView );
            ControlSettings.SaveGridFilterSettings( settings, "GridFilter", _dataGridViewFilter );
            base.SaveSettings( settings );
            }

        protected override void LoadSettings( Settings settings )
            {
            // The base settings load first, then the grid layout, then the scroll to the selected
            // row, which needs the restored layout.
            base.LoadSettings( settings );
            ControlSettings.LoadGridSettings( settings, "Grid", _dataGridView );
            _dataGridView.ScrollToFirstSelectedRow();
            ControlSettings.LoadGridFilterSettings( settings, "GridFilter", _dataGridViewFilter );
            // Defines the filters after the saved filter settings are loaded, then refreshes the
            // menu's checked state.
            DefineFilters();
            }
        #endregion

		public int SelectedItem
			{
			get
				{
				return _selectedItem;
				}
			set
				{
				_selectedItem = value;
				}
			}

        /// <summary>
        /// Scrollt den Container so, dass die Row mit der angegebenen Layer-Nummer angezeigt wird.
        /// </summary>
        private void SelectRowForLayer( int selected )
            {
            // Searches column 1 for the layer number, not its position in the list.
            _dataGridView.SelectRowWithNumberInColumn( selected, 1 );
            }

        // Control events / methods ---------------------------------------------------------------

        void HandleOkButtonClick( object sender, System.EventArgs e )
            {
            PrepareClose();
            }

        #region Event-Handler

        #region Dialog

        private void OnLoadLayerSelectionDialog( object sender, EventArgs e )
            {
            // Gives the grid keyboard focus when the form loads, so the arrow keys move the
            // selection right away.
            _dataGridView.Select();
            }
        #endregion

        #region _dataGridView
        /// <summary>
        /// A double click confirms the current row just as the OK button does.
        /// </summary>
        private void _dataGridView_CellDoubleClick( object sender, DataGridViewCellEventArgs e )
            {
            PrepareClose();
            }
        #endregion

        #endregion

        // Static functions -----------------------------------------------------------------------
        /// <summary>
        /// Zeigt einen Dialog zur Auswahl einer Layer-Nummer.
        /// </summary>
        /// <param name="layers">Layers</param>
        /// <param name="number">Bei Aufruf ist das die aktuelle Nummer.
        /// Nach dem Rückga ist das die selektierte Nummer.</param>
        /// <returns>true wenn Ok, false wenn Cancel</returns>
        public static bool ShowLayerSelectionDialog( string title, IList<Layer> layers, ref int number )
            {
            // Passes in the caller's current number so that layer's row starts out selected.
            LayerSelectionDialog dialog = new LayerSelectionDialog( title, layers, number );

            if ( dialog.ShowDialog() == DialogResult.OK )
                {
                // Only a confirmed selection overwrites number; after Cancel the caller keeps its
                // old value and gets false.
                number = dialog.SelectedItem;
                return true;
                }
            return false;
            }

        #region IDisposable-Interface
        protected override void Dispose( bool disposing )
            {
            // Frees the designer's components only when Dispose is called explicitly, not from a
            // finalizer.
            if ( disposing && ( components != null ) )
                {
                components.Dispose();
                }
            base.Dispose( disposing );
            }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds a read-only, single-select, full-row grid with columns in the order index,
        /// number, name; the positional indexes used elsewhere depend on this order.
        /// </summary>
        private void InitializeComponent()
            {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( LayerSelectionDialog ) );
            this._mainPanel = new System.Windows.Forms.Panel();
            this._dataGridViewFilter = new Fensarex.DialogsBase.Controls.DataGridViewFilter();
            this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            this._indexLayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._numberLayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._nameLayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            this.SuspendLayout();
            //
            // _mainPanel
            //
            resources.ApplyResources( this._mainPanel, "_mainPanel" );
            this._mainPanel.Controls.Add( this._dataGridViewFilter );
            this._mainPanel.Controls.Add( this._dataGridView );
            this._mainPanel.Name = "_mainPanel";
            //
            // _dataGridViewFilter
            //
            resources.ApplyResources( this._dataGridViewFilter, "_dataGridViewFilter" );
            this._dataGridViewFilter.FilterImmediately = false;
            this._dataGridViewFilter.Name = "_dataGridViewFilter";
            this._dataGridViewFilter.ToolTip = Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.lutv;
            //
            // _dataGridView
            //
            this._dataGridView.AllowAddRow = true;
            this._dataGridView.AllowPaste = true;
            this._dataGridView.AllowPrint = true;
            this._dataGridView.AllowUserToAddRows = false;
            this._dataGridView.AllowUserToDeleteRows = false;
            this._dataGridView.AllowUserToResizeRows = false;
            this._dataGridView.AllowUserToResizeColumns = false;
            resources.ApplyResources( this._dataGridView, "_dataGridView" );
            this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this._indexLayer,
            this._numberLayer,
            this._nameLayer} );
            this._dataGridView.MultiSelect = false;
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            this._dataGridView.ReadOnly = true;
            this._dataGridView.RowHeadersVisible = false;
            this._dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler( this._dataGridView_CellDoubleClick );
            //
            // _indexLayer
            //
            this._indexLayer.Frozen = true;
            this._indexLayer.HeaderText = Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.lutv;
            this._indexLayer.Name = "_indexLayer";
            this._indexLayer.ReadOnly = true;
            resources.ApplyResources( this._indexLayer, "_indexLayer" );
            //
            // _numberLayer
            //
            this._numberLayer.Frozen = true;
            resources.ApplyResources( this._numberLayer, "_numberLayer" );
            this._numberLayer.Name = "_numberLayer";
            this._numberLayer.ReadOnly = true;
            //
            // _nameLayer
            //
            this._nameLayer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources( this._nameLayer, "_nameLayer" );
            this._nameLayer.Name = "_nameLayer";
            this._nameLayer.ReadOnly = true;
            //
            // LayerSelectionDialog
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OkCancel;
            resources.ApplyResources( this, "$this" );
            this.Controls.Add( this._mainPanel );
            this.DoActivation = false;
            this.Name = "LayerSelectionDialog";
            this.Load += new System.EventHandler( this.OnLoadLayerSelectionDialog );
            this.Controls.SetChildIndex( this._mainPanel, 0 );
            this._mainPanel.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this._dataGridView ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
            }
        #endregion
        }
    }
