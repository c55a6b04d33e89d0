/*
 * Holds the settings shared by every DoubleHatchWithIconButtonCell in the column: the button icon,
 * enabled state, click callback, the two toggle property names, whether the second hatch shows,
 * and which property supplies its image. Cells copy these on each paint and store the PropertyInfo
 * objects they resolve back here for reuse.
 */
namespace Fensarex.StrakonDialogs.Controls
{
	using Fensarex.DialogsBase;
	using Fensarex.Imagery;
	using System.ComponentModel;
	using System.Reflection;
	using System.Windows.Forms;

	public class DoubleHatchWithIconButtonColumn : Fensarex.DialogsBase.ImageColumnEmptyDefault
    {
		IconId12X12 _listIcon;
		bool _enabled;
		System.Action<DoubleHatchWithIconButtonCell> _action;

		[Localizable(true)]
		public string TogglePropertyName1 { get; set; }
		[Localizable(true)]
		public string TogglePropertyName2 { get; set; }

		/// <summary>
		/// Filled in by the cells on their first paint from the matching name. Clone does not copy
		/// these, so the copy's cells resolve them again.
		/// </summary>
		public PropertyInfo ToggleProperty1 { get; set; }
		public PropertyInfo ToggleProperty2 { get; set; }
		public bool SecondHatchVisible { get; set; }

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

		/// <summary>
		/// Names the row item property whose Bitmap is drawn as the second image; it is read only
		/// when SecondHatchVisible is set.
		/// </summary>
		[Category("Data")]
		[Localizable(true)]
		public string DataProperty2Name { get; set; }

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

		public System.Action<DoubleHatchWithIconButtonCell> Action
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

		public DoubleHatchWithIconButtonColumn()
			: base()
		{
			// The template makes the rows of this column use the custom cell type.
			this.CellTemplate = new DoubleHatchWithIconButtonCell();
		}

		/// <summary>
		/// SecondHatchVisible and DataProperty2Name are copied along with the other settings.
		/// </summary>
		public override object Clone()
		{
			// Settings declared in this class are assigned onto the base clone one by one.
			DoubleHatchWithIconButtonColumn hatchColumn = (DoubleHatchWithIconButtonColumn)base.Clone();
			hatchColumn.Image = _listIcon;
			hatchColumn.Enabled = _enabled;
			hatchColumn.Action = _action;
			hatchColumn.TogglePropertyName1 = TogglePropertyName1;
			hatchColumn.TogglePropertyName2 = TogglePropertyName2;
			hatchColumn.SecondHatchVisible = SecondHatchVisible;
			hatchColumn.DataProperty2Name = DataProperty2Name;
			return hatchColumn;
		}
	}
}
