/*
 * Holds a list of distances. The grid shows it as one text joined by "; ", and it is edited in a
 * modal dialog with one row per distance. On OK the rows are parsed back with the current culture
 * and replace Value. On cancel Value is left unchanged.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Fensarex.Util;

namespace Fensarex.DialogsBase.PropertiesDialog
{
    /// <summary>
    /// A list of portion distances, edited one a row in a grid dialog whose column shows the distances in the
    /// column unit.
    /// </summary>
    public class GridPortionsDefinitionField : DialogField<List<double>>
    {
        public GridPortionsDefinitionField(PropertiesCategory category, string label, string help)
            : base(category, label, help)
        {
            Value = new List<double>();
        }

        public string DlgName { get; set; }

        public string DlgDistanceColumnName { get; set; }

        public Unit DlgDistanceColumnUnit { get; set; }

        public override object GetValueToDisplay()
        {
            // For example, [1.5, 2] shows as "1.5; 2" in a culture whose decimal separator is a
            // point.
            return Value == null ? string.Empty : string.Join("; ", Value.Select(v => v.ToString(CultureInfo.CurrentCulture)));
        }

        public override void ShowDialog()
        {
            // The unit abbreviation is appended to the column header in brackets only when a unit
            // is set.
            string unit = DlgDistanceColumnUnit == null ? string.Empty : " [" + DlgDistanceColumnUnit.Abbreviation + "]";
            using (var dialog = new Dialog { Text = DlgName, ButtonSet = Dialog.StandardButtonSets.OkCancel, Width = 320, Height = 360 })
            {
                var grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = true, AllowUserToDeleteRows = true };
                grid.Columns.Add("distance", DlgDistanceColumnName + unit);
                // A null Value opens the dialog with an empty grid.
                foreach (double distance in Value ?? new List<double>())
                    grid.Rows.Add(distance.ToString(CultureInfo.CurrentCulture));
                dialog.Controls.Add(grid);
                grid.BringToFront();
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                var distances = new List<double>();
                // The new-row placeholder and any cell that does not parse, including empty ones,
                // are dropped silently. The remaining rows keep their order.
                foreach (DataGridViewRow row in grid.Rows)
                {
                    double distance;
                    if (!row.IsNewRow && double.TryParse(System.Convert.ToString(row.Cells[0].Value), NumberStyles.Float, CultureInfo.CurrentCulture, out distance))
                        distances.Add(distance);
                }
                // Value receives a new list rather than an edited copy of the old one.
                Value = distances;
            }
        }
    }
}
