/*
 * Declares a set of picker dialogs built on TableSelectDialog. Each one offers a fixed set of
 * icons, and each icon's tag is the numeric code kept in the drawing and dimension settings. Every
 * constructor first runs its InitializeComponent, which names the form and sets SelectedTags to an
 * empty array. It then hands the icons, captions and tags to SetConfigItems, together with a count
 * and a false flag. Most dialogs also have a static lookup that turns a stored code back into the
 * caption the dialog shows for it; these lookups are plain switches that fall back to the empty
 * string. The dimension text position dialogs use the enums of TableSelectCodes, whose number
 * ranges never overlap, so each lookup answers only for the positions its own dialog offers.
 */
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.Imagery;

namespace Fensarex.StrakonDialogs.TableSelect
{
    /// <summary>
    /// Lets the user choose the reference point of a text from a 3 x 3 grid. The codes are those of
    /// the mesh reference points: lu 1, lm 2, lo 3, mu 4, mm 5, mo 6, ru 7, rm 8, ro 9.
    /// </summary>
    public class TextReferencePointsDialog : TableSelectDialog
    {
        public TextReferencePointsDialog()
        {
            // InitializeComponent runs before SetConfigItems, so the form's name and its empty
            // SelectedTags array are already set when the items are added.
            InitializeComponent();
            // Items are passed in the order lo, mo, ro, lm, mm, rm, lu, mu, ru, but their tags are
            // 3, 6, 9, 2, 5, 8, 1, 4, 7. The stored code is therefore the tag, not the item's
            // place in the list.
            SetConfigItems(3, false,
                new IconConfigItem(TextReferencePointsImages.lo, string.Empty, TextReferencePointsStrings.lo, 3),
                new IconConfigItem(TextReferencePointsImages.mo, string.Empty, TextReferencePointsStrings.mo, 6),
                new IconConfigItem(TextReferencePointsImages.ro, string.Empty, TextReferencePointsStrings.ro, 9),
                new IconConfigItem(TextReferencePointsImages.lm, string.Empty, TextReferencePointsStrings.lm, 2),
                new IconConfigItem(TextReferencePointsImages.mm, string.Empty, TextReferencePointsStrings.mm, 5),
                new IconConfigItem(TextReferencePointsImages.rm, string.Empty, TextReferencePointsStrings.rm, 8),
                new IconConfigItem(TextReferencePointsImages.lu, string.Empty, TextReferencePointsStrings.lu, 1),
                new IconConfigItem(TextReferencePointsImages.mu, string.Empty, TextReferencePointsStrings.mu, 4),
                new IconConfigItem(TextReferencePointsImages.ru, string.Empty, TextReferencePointsStrings.ru, 7));
        }

        /// <summary>
        /// The caption shown for a stored value; a value the dialog does not offer gives "".
        /// </summary>
        public static string GetReferencePointText(int value)
        {
            // Starts as the empty string, so any code outside 1 to 9, including 0 and negatives,
            // matches no case and comes back as "".
            string result = "";
            switch (value)
            {
                // The codes equal 3 times the l/m/r column index (0, 1, 2) plus the u/m/o index
                // (1, 2, 3); for example ro is 3 * 2 + 3 = 9 and mu is 3 * 1 + 1 = 4.
                case 3:
                    result = TextReferencePointsStrings.lo;
                    break;
                case 6:
                    result = TextReferencePointsStrings.mo;
                    break;
                case 9:
                    result = TextReferencePointsStrings.ro;
                    break;
                case 2:
                    result = TextReferencePointsStrings.lm;
                    break;
                case 5:
                    result = TextReferencePointsStrings.mm;
                    break;
                case 8:
                    result = TextReferencePointsStrings.rm;
                    break;
                case 1:
                    result = TextReferencePointsStrings.lu;
                    break;
                case 4:
                    result = TextReferencePointsStrings.mu;
                    break;
                case 7:
                    result = TextReferencePointsStrings.ru;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Follows the designer pattern: layout is suspended while Name and SelectedTags are set,
        /// resumed without an immediate layout, then laid out once by PerformLayout. SelectedTags
        /// receives a zero-length array, not null.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "TextReferencePointsDialog";
            this.SelectedTags = new object[0];
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Lets the user choose the terminator of a dimension line. The codes are the odd ones of the
    /// dimension settings (1, 3, 5); the even code above each means the same terminator with a
    /// diameter symbol before the text.
    /// </summary>
    public class DimensionTerminatorStylesDialog : TableSelectDialog
    {
        public DimensionTerminatorStylesDialog()
        {
            InitializeComponent();
            // The tags are only the odd codes 1, 3 and 5. No item carries an even code such as 4,
            // which by the class summary means the Arrow terminator (3) with a diameter symbol.
            // There is no lookup here that turns a stored code into a caption.
            SetConfigItems(3, false,
                new IconConfigItem(DimensionTerminatorStylesImages.Dash, string.Empty, DimensionTerminatorStylesStrings.Dash, 1),
                new IconConfigItem(DimensionTerminatorStylesImages.Arrow, string.Empty, DimensionTerminatorStylesStrings.Arrow, 3),
                new IconConfigItem(DimensionTerminatorStylesImages.Circle, string.Empty, DimensionTerminatorStylesStrings.Circle, 5));
        }

        /// <summary>
        /// Same setup as the other dialogs apart from Name; it runs before the constructor adds the
        /// three items.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "DimensionTerminatorStylesDialog";
            this.SelectedTags = new object[0];
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Lets the user choose the unit of a dimension: metric units 1 to 3, anglo-american units 4 to 7.
    /// </summary>
    public class DimensionUnitDialog : TableSelectDialog
    {
        public DimensionUnitDialog()
        {
            InitializeComponent();
            // Seven units are passed with 4 as the first argument. Unlike the other dialogs, the
            // icons come from the shared Images.GetIcon lookup by IconId32X32 ids rather than from
            // a resource class of their own.
            SetConfigItems(4, false,
                new IconConfigItem(Images.GetIcon(IconId32X32.UnitM), string.Empty, DimensionUnitStrings.m, 1),
                new IconConfigItem(Images.GetIcon(IconId32X32.UnitCm), string.Empty, DimensionUnitStrings.cm, 2),
                new IconConfigItem(Images.GetIcon(IconId32X32.UnitMm), string.Empty, DimensionUnitStrings.mm, 3),
                new IconConfigItem(Images.GetIcon(IconId32X32.UnitFtIn), string.Empty, DimensionUnitStrings.ftIn, 4),
                new IconConfigItem(Images.GetIcon(IconId32X32.UnitInch), string.Empty, DimensionUnitStrings.inch, 5),
                new IconConfigItem(Images.GetIcon(IconId32X32.UnitFoot), string.Empty, DimensionUnitStrings.foot, 6),
                new IconConfigItem(Images.GetIcon(IconId32X32.UnitYard), string.Empty, DimensionUnitStrings.yard, 7));
        }

        /// <summary>
        /// True for the anglo-american units, whose decimal places are kept apart from the metric ones.
        /// </summary>
        public static bool IsDimensionAngloAmerican(int value)
        {
            // Inclusive range check on the codes 4 (ftIn) to 7 (yard). 3 (mm), 8, 0 and negatives
            // all give false, so an unknown code counts as not anglo-american.
            return value >= 4 && value <= 7;
        }

        /// <summary>
        /// Maps a unit code to the caption the dialog shows for it: 2 gives the cm string and 6 the
        /// foot string. Any code outside 1 to 7 leaves the initial "" unchanged.
        /// </summary>
        public static string GetDimensionUnitText(int value)
        {
            string result = "";
            switch (value)
            {
                case 1:
                    result = DimensionUnitStrings.m;
                    break;
                case 2:
                    result = DimensionUnitStrings.cm;
                    break;
                case 3:
                    result = DimensionUnitStrings.mm;
                    break;
                case 4:
                    result = DimensionUnitStrings.ftIn;
                    break;
                case 5:
                    result = DimensionUnitStrings.inch;
                    break;
                case 6:
                    result = DimensionUnitStrings.foot;
                    break;
                case 7:
                    result = DimensionUnitStrings.yard;
                    break;
            }
            return result;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "DimensionUnitDialog";
            this.SelectedTags = new object[0];
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Lets the user choose a hatching style; the styles are numbered from 1 in the order shown.
    /// </summary>
    public class HatchingStylesDialog : TableSelectDialog
    {
        public HatchingStylesDialog()
        {
            InitializeComponent();
            // The tags are written out, not derived from position; here they happen to equal the
            // item's place in the list plus one. GetHatchNameFromNumber below has to list the same
            // tag-to-caption pairs.
            SetConfigItems(4, false,
                new IconConfigItem(HatchingStylesImages.Diagonal, string.Empty, HatchingStylesStrings.Diagonal, 1),
                new IconConfigItem(HatchingStylesImages.DiagonalBack, string.Empty, HatchingStylesStrings.DiagonalBack, 2),
                new IconConfigItem(HatchingStylesImages.DiagonalCross, string.Empty, HatchingStylesStrings.DiagonalCross, 3),
                new IconConfigItem(HatchingStylesImages.Horizontal, string.Empty, HatchingStylesStrings.Horizontal, 4),
                new IconConfigItem(HatchingStylesImages.Vertical, string.Empty, HatchingStylesStrings.Vertical, 5),
                new IconConfigItem(HatchingStylesImages.Grid, string.Empty, HatchingStylesStrings.Grid, 6),
                new IconConfigItem(HatchingStylesImages.Concrete, string.Empty, HatchingStylesStrings.Concrete, 7),
                new IconConfigItem(HatchingStylesImages.ReinforcedConcrete, string.Empty, HatchingStylesStrings.ReinforcedConcrete, 8),
                new IconConfigItem(HatchingStylesImages.Masonry, string.Empty, HatchingStylesStrings.Masonry, 9),
                new IconConfigItem(HatchingStylesImages.Insulation, string.Empty, HatchingStylesStrings.Insulation, 10),
                new IconConfigItem(HatchingStylesImages.Soil, string.Empty, HatchingStylesStrings.Soil, 11),
                new IconConfigItem(HatchingStylesImages.Wood, string.Empty, HatchingStylesStrings.Wood, 12));
        }

        /// <summary>
        /// The caption shown for a stored value; a value the dialog does not offer gives "".
        /// </summary>
        public static string GetHatchNameFromNumber(int value)
        {
            // The switch repeats the constructor's pairs. A style added to the dialog without a
            // matching case here would print as "", just as 0 or 13 do now.
            string result = "";
            switch (value)
            {
                case 1:
                    result = HatchingStylesStrings.Diagonal;
                    break;
                case 2:
                    result = HatchingStylesStrings.DiagonalBack;
                    break;
                case 3:
                    result = HatchingStylesStrings.DiagonalCross;
                    break;
                case 4:
                    result = HatchingStylesStrings.Horizontal;
                    break;
                case 5:
                    result = HatchingStylesStrings.Vertical;
                    break;
                case 6:
                    result = HatchingStylesStrings.Grid;
                    break;
                case 7:
                    result = HatchingStylesStrings.Concrete;
                    break;
                case 8:
                    result = HatchingStylesStrings.ReinforcedConcrete;
                    break;
                case 9:
                    result = HatchingStylesStrings.Masonry;
                    break;
                case 10:
                    result = HatchingStylesStrings.Insulation;
                    break;
                case 11:
                    result = HatchingStylesStrings.Soil;
                    break;
                case 12:
                    result = HatchingStylesStrings.Wood;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Name is the only value that differs from the other dialogs' setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "HatchingStylesDialog";
            this.SelectedTags = new object[0];
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Lets the user choose where the text of a straight dimension is placed.
    /// </summary>
    public class DimensionTextPositionDialog : TableSelectDialog
    {
        public DimensionTextPositionDialog()
        {
            InitializeComponent();
            // The items are passed in the order free, left, middle, right, bottom, which is not
            // the numeric order (0, 3, 1, 4, 2). The tags are boxed DimensionTextPosition values,
            // not boxed ints. A boxed enum does not Equals a boxed int of the same number, so code
            // that reads SelectedTags must cast before comparing with an int.
            SetConfigItems(5, false,
                new IconConfigItem(DimensionTextPositionImages.free, string.Empty, DimensionTextPositionStrings.free, (object)DimensionTextPosition.free),
                new IconConfigItem(DimensionTextPositionImages.left, string.Empty, DimensionTextPositionStrings.left, (object)DimensionTextPosition.left),
                new IconConfigItem(DimensionTextPositionImages.middle, string.Empty, DimensionTextPositionStrings.middle, (object)DimensionTextPosition.middle),
                new IconConfigItem(DimensionTextPositionImages.right, string.Empty, DimensionTextPositionStrings.right, (object)DimensionTextPosition.right),
                new IconConfigItem(DimensionTextPositionImages.bottom, string.Empty, DimensionTextPositionStrings.bottom, (object)DimensionTextPosition.bottom));
        }

        /// <summary>
        /// The caption shown for a stored value; a value the dialog does not offer gives "".
        /// </summary>
        public static string GetTextPosition(int value)
        {
            // free is 0, so the default int value 0 gives the free caption rather than "". Circle
            // and slope positions 5 to 9 match no case and give "", because the three enums never
            // share a number.
            string result = "";
            switch (value)
            {
                case (int)DimensionTextPosition.free:
                    result = DimensionTextPositionStrings.free;
                    break;
                case (int)DimensionTextPosition.left:
                    result = DimensionTextPositionStrings.left;
                    break;
                case (int)DimensionTextPosition.middle:
                    result = DimensionTextPositionStrings.middle;
                    break;
                case (int)DimensionTextPosition.right:
                    result = DimensionTextPositionStrings.right;
                    break;
                case (int)DimensionTextPosition.bottom:
                    result = DimensionTextPositionStrings.bottom;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Same designer setup as the other dialogs; only Name differs.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "DimensionTextPositionDialog";
            this.SelectedTags = new object[0];
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Lets the user choose where the text of an arc dimension is placed.
    /// </summary>
    public class DimensionArcTextPositionDialog : TableSelectDialog
    {
        public DimensionArcTextPositionDialog()
        {
            InitializeComponent();
            // Only free, middle and bottom (0, 1, 2) are offered for arcs. left (3) and right (4)
            // are left out here and in the lookup below, so GetTextPosition(3) gives "" here even
            // though the straight-dimension dialog has a caption for it.
            SetConfigItems(3, false,
                new IconConfigItem(DimensionTextPositionImages.free, string.Empty, DimensionTextPositionStrings.free, (object)DimensionTextPosition.free),
                new IconConfigItem(DimensionTextPositionImages.middle, string.Empty, DimensionTextPositionStrings.middle, (object)DimensionTextPosition.middle),
                new IconConfigItem(DimensionTextPositionImages.bottom, string.Empty, DimensionTextPositionStrings.bottom, (object)DimensionTextPosition.bottom));
        }

        /// <summary>
        /// The caption shown for a stored value; a value the dialog does not offer gives "".
        /// </summary>
        public static string GetTextPosition(int value)
        {
            // Each case casts an enum member to int, so the cases stay tied to the enum values; a
            // stored 4 (right) falls through and returns "".
            string result = "";
            switch (value)
            {
                case (int)DimensionTextPosition.free:
                    result = DimensionTextPositionStrings.free;
                    break;
                case (int)DimensionTextPosition.middle:
                    result = DimensionTextPositionStrings.middle;
                    break;
                case (int)DimensionTextPosition.bottom:
                    result = DimensionTextPositionStrings.bottom;
                    break;
            }
            return result;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "DimensionArcTextPositionDialog";
            this.SelectedTags = new object[0];
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Lets the user choose where the text of a radius dimension is placed.
    /// </summary>
    public class DimensionRadiusTextPositionDialog : TableSelectDialog
    {
        public DimensionRadiusTextPositionDialog()
        {
            InitializeComponent();
            // Mixes the two enums: free comes from DimensionTextPosition (0), while front and back
            // come from DimensionCircleTextPosition (5, 6). All three images come from
            // DimensionTextPositionImages, but the front and back captions come from
            // DimensionCircleTextPositionStrings. inside (7) and outside (8) are not offered for
            // radius dimensions.
            SetConfigItems(3, false,
                new IconConfigItem(DimensionTextPositionImages.free, string.Empty, DimensionTextPositionStrings.free, (object)DimensionTextPosition.free),
                new IconConfigItem(DimensionTextPositionImages.front, string.Empty, DimensionCircleTextPositionStrings.front, (object)DimensionCircleTextPosition.front),
                new IconConfigItem(DimensionTextPositionImages.back, string.Empty, DimensionCircleTextPositionStrings.back, (object)DimensionCircleTextPosition.back));
        }

        /// <summary>
        /// The caption shown for a stored value; a value the dialog does not offer gives "".
        /// </summary>
        public static string GetTextPosition(int value)
        {
            // Covers only 0, 5 and 6. The values 7 and 8, which the diameter dialog offers, give
            // "" here, as do the straight positions 1 to 4.
            string result = "";
            switch (value)
            {
                case (int)DimensionTextPosition.free:
                    result = DimensionTextPositionStrings.free;
                    break;
                case (int)DimensionCircleTextPosition.front:
                    result = DimensionCircleTextPositionStrings.front;
                    break;
                case (int)DimensionCircleTextPosition.back:
                    result = DimensionCircleTextPositionStrings.back;
                    break;
            }
            return result;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "DimensionRadiusTextPositionDialog";
            this.SelectedTags = new object[0];
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Lets the user choose where the text of a diameter dimension is placed.
    /// </summary>
    public class DimensionCircleTextPositionDialog : TableSelectDialog
    {
        public DimensionCircleTextPositionDialog()
        {
            InitializeComponent();
            // Same items as the radius dialog plus inside (7) and outside (8): five items, passed
            // with 5 as the first argument.
            SetConfigItems(5, false,
                new IconConfigItem(DimensionTextPositionImages.free, string.Empty, DimensionTextPositionStrings.free, (object)DimensionTextPosition.free),
                new IconConfigItem(DimensionTextPositionImages.front, string.Empty, DimensionCircleTextPositionStrings.front, (object)DimensionCircleTextPosition.front),
                new IconConfigItem(DimensionTextPositionImages.back, string.Empty, DimensionCircleTextPositionStrings.back, (object)DimensionCircleTextPosition.back),
                new IconConfigItem(DimensionTextPositionImages.inside, string.Empty, DimensionCircleTextPositionStrings.inside, (object)DimensionCircleTextPosition.inside),
                new IconConfigItem(DimensionTextPositionImages.outside, string.Empty, DimensionCircleTextPositionStrings.outside, (object)DimensionCircleTextPosition.outside));
        }

        /// <summary>
        /// The caption shown for a stored value; a value the dialog does not offer gives "".
        /// </summary>
        public static string GetTextPosition(int value)
        {
            // Accepts 0 and 5 to 8. The straight positions 1 to 4 and the slope position top (9)
            // give "".
            string result = "";
            switch (value)
            {
                case (int)DimensionTextPosition.free:
                    result = DimensionTextPositionStrings.free;
                    break;
                case (int)DimensionCircleTextPosition.front:
                    result = DimensionCircleTextPositionStrings.front;
                    break;
                case (int)DimensionCircleTextPosition.back:
                    result = DimensionCircleTextPositionStrings.back;
                    break;
                case (int)DimensionCircleTextPosition.inside:
                    result = DimensionCircleTextPositionStrings.inside;
                    break;
                case (int)DimensionCircleTextPosition.outside:
                    result = DimensionCircleTextPositionStrings.outside;
                    break;
            }
            return result;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "DimensionCircleTextPositionDialog";
            this.SelectedTags = new object[0];
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Lets the user choose where the additional text of a dimension goes: 1 below, 2 behind the
    /// dimension text, 3 radial (offered only with withRadial).
    /// </summary>
    public class DimensionAdditionalTextPositionDialog : TableSelectDialog
    {
        public DimensionAdditionalTextPositionDialog(bool withRadial)
        {
            InitializeComponent();
            // below and behind are built once and then passed to whichever SetConfigItems call
            // runs, so both variants share the same two items with tags 1 and 2.
            IconConfigItem below = new IconConfigItem(DimensionAdditionalTextPositionImages.below, string.Empty, DimensionAdditionalTextPositionStrings.below, 1);
            IconConfigItem behind = new IconConfigItem(DimensionAdditionalTextPositionImages.behind, string.Empty, DimensionAdditionalTextPositionStrings.behind, 2);
            // With withRadial true, three items are passed with 3 as the first argument; with
            // false, only below and behind are passed, with 2.
            if (withRadial)
                SetConfigItems(3, false, below, behind, new IconConfigItem(DimensionAdditionalTextPositionImages.radial, string.Empty, DimensionAdditionalTextPositionStrings.radial, 3));
            else
                SetConfigItems(2, false, below, behind);
        }

        /// <summary>
        /// The caption shown for a stored value; a value the dialog does not offer gives "".
        /// </summary>
        public static string GetTextPosition(int value)
        {
            // Being static, this method does not know whether the dialog was built with
            // withRadial: 3 always gives the radial caption, even for a value chosen in a dialog
            // that did not offer it.
            string result = "";
            switch (value)
            {
                case 1:
                    result = DimensionAdditionalTextPositionStrings.below;
                    break;
                case 2:
                    result = DimensionAdditionalTextPositionStrings.behind;
                    break;
                case 3:
                    result = DimensionAdditionalTextPositionStrings.radial;
                    break;
            }
            return result;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "DimensionAdditionalTextPositionDialog";
            this.SelectedTags = new object[0];
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Lets the user choose the frame of a rebar mark; the types are numbered from 1 in the order shown.
    /// </summary>
    public class RebarMarkTypesDialog : TableSelectDialog
    {
        public RebarMarkTypesDialog()
        {
            InitializeComponent();
            // The tags 1 to 4 follow the list order from Circle to NoFrame. No static lookup here
            // turns a stored mark type back into its caption.
            SetConfigItems(4, false,
                new IconConfigItem(RebarMarkTypesImages.Circle, string.Empty, RebarMarkTypesStrings.Circle, 1),
                new IconConfigItem(RebarMarkTypesImages.Rectangle, string.Empty, RebarMarkTypesStrings.Rectangle, 2),
                new IconConfigItem(RebarMarkTypesImages.Ellipse, string.Empty, RebarMarkTypesStrings.Ellipse, 3),
                new IconConfigItem(RebarMarkTypesImages.NoFrame, string.Empty, RebarMarkTypesStrings.NoFrame, 4));
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "RebarMarkTypesDialog";
            this.SelectedTags = new object[0];
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Lets the user choose the shape of a bar; the shapes are numbered from 1 in the order shown.
    /// </summary>
    public class RebarShapedDialog : TableSelectDialog
    {
        public RebarShapedDialog()
        {
            InitializeComponent();
            // Five shapes with tags 1 to 5 in list order. The stored code comes from the tag, so
            // reordering the items changes the order they are passed in but not any shape's code.
            SetConfigItems(5, false,
                new IconConfigItem(RebarShapedImages.Straight, string.Empty, RebarShapedStrings.Straight, 1),
                new IconConfigItem(RebarShapedImages.Angled, string.Empty, RebarShapedStrings.Angled, 2),
                new IconConfigItem(RebarShapedImages.UShape, string.Empty, RebarShapedStrings.UShape, 3),
                new IconConfigItem(RebarShapedImages.Stirrup, string.Empty, RebarShapedStrings.Stirrup, 4),
                new IconConfigItem(RebarShapedImages.Hook, string.Empty, RebarShapedStrings.Hook, 5));
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "RebarShapedDialog";
            this.SelectedTags = new object[0];
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Lets the user choose the symbol a bar is drawn with; the symbols are numbered from 1 in the order shown.
    /// </summary>
    public class RebarSymbolDialog : TableSelectDialog
    {
        public RebarSymbolDialog()
        {
            InitializeComponent();
            // Same pattern as the shape dialog: five items, 5 as the first argument, and tags 1 to
            // 5 following the list order from Line to Cross.
            SetConfigItems(5, false,
                new IconConfigItem(RebarSymbolImages.Line, string.Empty, RebarSymbolStrings.Line, 1),
                new IconConfigItem(RebarSymbolImages.LineWithHooks, string.Empty, RebarSymbolStrings.LineWithHooks, 2),
                new IconConfigItem(RebarSymbolImages.LineWithTicks, string.Empty, RebarSymbolStrings.LineWithTicks, 3),
                new IconConfigItem(RebarSymbolImages.Dot, string.Empty, RebarSymbolStrings.Dot, 4),
                new IconConfigItem(RebarSymbolImages.Cross, string.Empty, RebarSymbolStrings.Cross, 5));
        }

        /// <summary>
        /// The same designer setup as the dialogs above; SelectedTags starts as an empty array
        /// before the symbols are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "RebarSymbolDialog";
            this.SelectedTags = new object[0];
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
