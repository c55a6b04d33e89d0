/*
 * Provides an abstract base for reinforcement settings models. It holds static option lists that
 * map labels, and in some cases preview images, to stored integers. It also declares abstract
 * field-holder classes that subclasses extend to group end mark, labeling and text fields.
 */
using Fensarex.DialogsBase.PropertiesDialog;

namespace Fensarex.StrakonDialogs.PropertiesDialog {

	public abstract class ReinforcementSettingsModel : StrakonPropertiesModel {

		public static ListFieldOptions<int> GetRepresentationOptions() {
			return new ListFieldOptions<int>() {
				{ Strings.Standard, ReinforcementSettingsImages.FullsizeStd, 0 },
				{ Strings.OneToOne, ReinforcementSettingsImages.Fullsize1To1, 1 },
				{ Strings.RebarsRounded, ReinforcementSettingsImages.FullsizeRnd, 2 }
			};
		}

		/// <summary>
		/// Values here start at 1, while the representation list starts at 0.
		/// </summary>
		public static ListFieldOptions<int> GetLabelStyleOptions() {
			return new ListFieldOptions<int>() {
				{ Strings.Slash, ReinforcementSettingsImages.MvLabelSlash, 1 },
				{ Strings.Circle, ReinforcementSettingsImages.MvLabelCircle, 2 },
				{ Strings.Arrow, ReinforcementSettingsImages.MvLabelArrow, 3 }
			};
		}

		/// <summary>
		/// This list and GetUnitsOptions2 number the units differently. For example, "mm" is 3 here
		/// but 2 there, and "m" is 1 here but 3 there. A stored integer must therefore be read with
		/// the same list that wrote it. Only this list offers the toolbar entry, as 7.
		/// </summary>
		public static ListFieldOptions<int> GetUnitOptions1() {
			return new ListFieldOptions<int>() {
				{ "m", null, 1 },
				{ "cm", null, 2 },
				{ "mm", null, 3 },
				{ "inch", null, 4 },
				{ "foot", null, 5 },
				{ "yard", null, 6 },
				{ Strings.Toolbar, null, 7 }
			};
		}

		public static ListFieldOptions<int> GetUnitsOptions2() {
			return new ListFieldOptions<int>() {
				{ "cm+m", null, 1 },
				{ "mm", null, 2 },
				{ "m", null, 3 },
				{ "cm", null, 4 },
				{ "inch", null, 5 },
				{ "foot", null, 6 },
				{ "yard", null, 7 }
			};
		}

		public abstract class AbstractEndMarkFields {
			public abstract class AbstractBarFields {
				/// <summary>
				/// Distinguishes the two ends of a bar as 0 for the origin and 1 for the end.
				/// </summary>
				public enum BarTypes {
					BarOrigin = 0,
					BarEnd = 1,
				}
				public ListField<int> EndStyle;
				public StrakonPenField Pen;
				public StrakonLineTypeField TickLineType;
				public NumberField TickAngle;
				public BoolField TriangleFilling;
			}
			public abstract class AbstractSizeTickTriangleFields {
				public NumberField TickLength;
				public NumberField TriangleLength;
			}
		}

		public abstract class AbstractLabelingFields {
			public ListField<int> LabelStyle;
			public StrakonPenField PenLabelLine;
			public StrakonPenField PenDimensionTerminator;
			public NumberField SlashLength;
			public NumberField CircleDiameter;
			public NumberField ArrowHeadLength;
		}

		public abstract class AbstractReinforcementTextFields {
			public StrakonTextPenSet PenSet;
		}

		/// <summary>
		/// Extends the pen set with a reinforcement text field and an angle.
		/// </summary>
		public abstract class AbstractExtendedReinforcementTextFields : AbstractReinforcementTextFields {
			public StrakonReinforcementTextField Text;
			public NumberField Angle;
		}
	}
}
