using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.StrakonInterfaces.DrawingData;

namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// Puts together who gets a drawing and in which form: one row per recipient taken from an
    /// address file, one check box per format. The flags handed in are the formats each taken
    /// recipient starts with. On OK every row becomes one Distribution.
    /// </summary>
    public class DrawingDistributionDataDialog : Dialog
    {
        private readonly System.Windows.Forms.DataGridView _grid = new System.Windows.Forms.DataGridView();
        private readonly BindingList<DrawingDistributionData> _rows = new BindingList<DrawingDistributionData>();
        private string _lastFile;
        private bool[] _initFlags;

        private static readonly string[,] _flagColumns = {
            { "SendKon", "KON" }, { "SendDwg", "DWG" }, { "SendDxf", "DXF" }, { "SendPdf", "PDF" }, { "Send3dPdf", "3D-PDF" },
            { "SendIfc", "IFC" }, { "SendHpgl", "HPGL" }, { "SendPaper", "Paper" }, { "SendData", "Data" } };

        public DrawingDistributionDataDialog()
        {
            Text = Strings.DistributionInformation;
            FormBorderStyle = FormBorderStyle.Sizable;
            ButtonSet = StandardButtonSets.OkCancel;

            _grid.Size = new System.Drawing.Size(640, 300);
            _grid.AutoGenerateColumns = false;
            _grid.AllowUserToAddRows = false;
            _grid.AllowUserToDeleteRows = true;
            _grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DataGridViewTextBoxColumn recipient = new DataGridViewTextBoxColumn();
            recipient.DataPropertyName = "RecipientExtended";
            recipient.HeaderText = Strings.Name;
            recipient.ReadOnly = true;
            recipient.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            _grid.Columns.Add(recipient);
            for (int i = 0; i < _flagColumns.GetLength(0); i++)
            {
                DataGridViewCheckBoxColumn column = new DataGridViewCheckBoxColumn();
                column.DataPropertyName = _flagColumns[i, 0];
                column.HeaderText = _flagColumns[i, 1];
                // Mono gives the fill column the grid's width without taking off header-sized columns,
                // which it pushes out of sight; sized to all cells, a check box column is as wide as its header.
                column.AutoSizeMode = Type.GetType("Mono.Runtime") != null ? DataGridViewAutoSizeColumnMode.AllCells : DataGridViewAutoSizeColumnMode.ColumnHeader;
                _grid.Columns.Add(column);
            }
            _grid.DataSource = _rows;

            Panel panel = new Panel();
            panel.Size = new System.Drawing.Size(640, 340);
            Button takeOver = new Button();
            takeOver.Text = "...";
            takeOver.AutoSize = true;
            takeOver.Dock = DockStyle.Top;
            takeOver.Click += (s, e) => TakeOverAddresses();
            SetToolTip(takeOver, Strings.DistributionInformation);
            _grid.Dock = DockStyle.Fill;
            panel.Controls.Add(_grid);
            panel.Controls.Add(takeOver);
            LayoutMainControl(panel);
        }

        /// <summary>
        /// lastFile is the address file the recipients are offered from; the flags are the formats
        /// a newly taken recipient starts with. distributions is empty unless the result is true.
        /// </summary>
        public bool ShowDrawingDistributionDataDialog(string lastFile, bool kon, bool dwg, bool dxf, bool pdf, bool pdf3d,
            bool ifc, bool hpgl, bool paper, bool data, out DistributionList distributions)
        {
            _lastFile = lastFile;
            _initFlags = new bool[] { kon, dwg, dxf, pdf, pdf3d, ifc, hpgl, paper, data };
            distributions = new DistributionList();
            if (ShowDialog() != DialogResult.OK)
                return false;

            List<Distribution> items = new List<Distribution>();
            foreach (DrawingDistributionData row in _rows)
            {
                Distribution distribution = new Distribution();
                Recipient recipient = new Recipient();
                recipient.Name = row.Recipient;
                recipient.Mission = row.Mission;
                recipient.City = row.City;
                distribution.Recipient = recipient;
                distribution.Kon = row.SendKon;
                distribution.Dwg = row.SendDwg;
                distribution.Dxf = row.SendDxf;
                distribution.Pdf = row.SendPdf;
                distribution.Pdf3d = row.Send3dPdf;
                distribution.Ifc = row.SendIfc;
                distribution.Hpgl2 = row.SendHpgl;
                distribution.Paper = row.SendPaper;
                distribution.Data = row.SendData;
                items.Add(distribution);
            }
            distributions.Items = items;
            return true;
        }

        /// <summary>
        /// Lets the user pick addresses of the address file (another file can be chosen first) and
        /// adds one row for each.
        /// </summary>
        private void TakeOverAddresses()
        {
            string file = _lastFile;
            if (AddressDataSelectDialog.SelectAddressFile(ref file) != DialogResult.OK)
                return;
            _lastFile = file;
            AddressDatas datas = AddressDatas.ReadAddressFile(file);
            List<int> selected = new List<int>();
            if (!AddressDataSelectDialog.GetAddressSelection(datas.Items, false, ref selected))
                return;
            foreach (int index in selected)
            {
                AddressData address = datas.Items[index];
                DrawingDistributionData row = new DrawingDistributionData(_initFlags[0], _initFlags[1], _initFlags[2], _initFlags[3],
                    _initFlags[4], _initFlags[5], _initFlags[6], _initFlags[7], _initFlags[8]);
                row.Recipient = address.Name;
                row.Mission = address.Mission;
                row.City = address.City;
                _rows.Add(row);
            }
        }
    }
}
