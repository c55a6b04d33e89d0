using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.DialogsBase.DataHandling;

namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// Lets the user pick one exposition class per group of the config (XC, XD, XS or XF, XA, XM,
    /// W). Each group shows its items in a combo box, starting at the group's current value.
    /// GetResult(id) gives the chosen item index of the group with that id.
    /// </summary>
    public class ExpositionClassDialog : Form
    {
        private readonly Dictionary<int, ComboBox> _combos = new Dictionary<int, ComboBox>();

        public ExpositionClassDialog(ExpositionClassDialogConfig config, int calculationBase)
        {
            Text = config.DialogTitle(calculationBase);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;

            var table = new TableLayoutPanel();
            table.ColumnCount = 2;
            table.AutoSize = true;
            table.Dock = DockStyle.Top;
            table.Padding = new Padding(8);
            foreach (ExpClassGroup group in config.GetDialogConfiguration(calculationBase))
            {
                var label = new Label { Text = group.Title, AutoSize = true, Anchor = AnchorStyles.Left };
                var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 260 };
                foreach (ExpClassItem item in group.Items)
                    combo.Items.Add(item.Text);
                if (group.Value >= 0 && group.Value < combo.Items.Count)
                    combo.SelectedIndex = group.Value;
                table.Controls.Add(label);
                table.Controls.Add(combo);
                _combos[group.Id] = combo;
            }

            var okButton = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancelButton = new Button { Text = Strings.Cancel, DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Bottom, AutoSize = true, Padding = new Padding(8) };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(okButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;

            Controls.Add(table);
            Controls.Add(buttons);
            // Sized to the preferred sizes: an auto-sized form with docked children shrinks to nothing under Mono.
            Size tableSize = table.GetPreferredSize(Size.Empty);
            Size buttonsSize = buttons.GetPreferredSize(Size.Empty);
            ClientSize = new Size(System.Math.Max(tableSize.Width, buttonsSize.Width), tableSize.Height + buttonsSize.Height);
        }

        /// <summary>
        /// The chosen item index of the group with the given id, or -1 for an unknown id.
        /// </summary>
        public int GetResult(int id)
        {
            ComboBox combo;
            return _combos.TryGetValue(id, out combo) ? combo.SelectedIndex : -1;
        }
    }
}
