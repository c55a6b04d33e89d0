using Fensarex.DialogsBase;
using Fensarex.Imagery;
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs.Controls {
    /// <summary>
    /// Grid column whose cells draw a button with an icon next to the bound bitmap.
    /// </summary>
    public class ImageWithCheckBoxColumn : ImageColumnEmptyDefault {
        private Action<ImageWithIconButtonCell> _action;
        private bool _enabled;
        private IconId12X12 _image;

        /// <summary>
        /// Name of a property of the objects referenced by this row.
        /// If it's not null, the image will be disabled, if the property is false.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        public string TogglePropertyName { get; set; }
        //internal, derived from TogglePropertyName
        public PropertyInfo ToggleProperty { get; set; } = null;
        public Action<ImageWithIconButtonCell> Action { get => _action; set => _action = value; }
        public bool Enabled { get => _enabled; set => _enabled = value; }
        public IconId12X12 Image { get => _image; set => _image = value; }
        public ImageWithCheckBoxColumn() {
            CellTemplate = new ImageWithIconButtonCell();
        }

        /// <summary>
        /// DataGridView clones columns, for example from templates, so the custom settings must be
        /// copied here or the clone loses them.
        /// </summary>
        public override object Clone() {
            var otherColumn = (ImageWithCheckBoxColumn)base.Clone();

            otherColumn.Action = _action;
            otherColumn.Enabled = _enabled;
            otherColumn.Image = _image;
            // ToggleProperty is not copied, so a clone resolves it again on its first paint.
            otherColumn.TogglePropertyName = TogglePropertyName;
            return otherColumn;
        }
    }
}
