/*
 * Holds what every HatchWithIconButtonCell in the column shares: the button icon, enabled state,
 * click callback and toggle property name, plus the PropertyInfo that the cells resolve from that
 * name on their first paint.
 */
namespace Fensarex.StrakonDialogs.Controls
{
	using Fensarex.DialogsBase;
	using Fensarex.Imagery;
	using System.ComponentModel;
	using System.Reflection;
	using System.Windows.Forms;

	public class HatchWithIconButtonColumn : Fensarex.DialogsBase.ImageColumnEmptyDefault
    {
		IconId12X12 _listIcon;
		bool _enabled;
		System.Action<HatchWithIconButtonCell> _action;

		[Localizable(true)]
		public string TogglePropertyName { get; set; }

		public PropertyInfo ToggleProperty { get; set; }

		public IconId12X12 Image
		{
			get
			{
				return _listIcon;
			}
			set
			{
				_listIcon = value;
			}
		}

		public bool Enabled
		{
			get
			{
				return _enabled;
			}
			set
			{
				_enabled = value;
			}
		}

		public System.Action<HatchWithIconButtonCell> Action
		{
			get
			{
				return _action;
			}
			set
			{
				_action = value;
			}
		}

		public HatchWithIconButtonColumn()
			: base()
		{
			// The template makes the rows of this column use the custom cell type.
			this.CellTemplate = new HatchWithIconButtonCell();
		}

		public override object Clone()
		{
			// ToggleProperty is not copied, so the copy's cells resolve it again from
			// TogglePropertyName.
			HatchWithIconButtonColumn hatchColumn = (HatchWithIconButtonColumn)base.Clone();
			hatchColumn.Image = _listIcon;
			hatchColumn.Enabled = _enabled;
			hatchColumn.Action = _action;
			hatchColumn.TogglePropertyName = TogglePropertyName;
			return hatchColumn;
		}
	}
}
