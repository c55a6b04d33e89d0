/*
 * Five pick-from-a-table dialogs are defined here, each a TableSelectDialog subclass, plus a
 * resource class that supplies the character images for one of them. Each constructor runs the
 * designer setup first and then passes SetConfigItems a fixed list of IconConfigItem entries, each
 * holding an image, two strings and a tag value. Two dialogs also have a static lookup that turns
 * an integer tag back into the label string used for that item, so a stored value can be shown
 * without opening the dialog. The dialogs share no state; the resource class keeps one static
 * ResourceManager and one culture setting for all callers.
 */
using System.Drawing;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;

namespace Fensarex.StrakonDialogs.TableSelect
{
    /// <summary>
    /// Lets the user pick a slope dimension text position from six icons whose tags come from three
    /// different enum types; GetTextPosition maps a stored integer back to the matching label.
    /// </summary>
    public class DimensionSlopeTextPositionDialog : TableSelectDialog
    {
        /// <summary>
        /// Holds designer-created components; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public DimensionSlopeTextPositionDialog()
        {
            // Designer setup runs before SetConfigItems, so the items are added to a form that
            // already has its resources applied and SelectedTags set.
            InitializeComponent();
            // Each IconConfigItem gets an image, an empty second string, a label and a boxed tag.
            // The tags mix DimensionTextPosition, DimensionCircleTextPosition and
            // DimensionSlopeTextPosition members, and a boxed enum keeps its own type, so
            // comparing a returned tag with Equals only matches a value of the same enum type;
            // GetTextPosition avoids this by comparing integers. The labels here are the same
            // strings GetTextPosition returns, so edit both lists together.
            SetConfigItems(1, false,
                            new IconConfigItem(DimensionSlopeTextPositionImages.free, string.Empty, DimensionTextPositionStrings.free, (object)DimensionTextPosition.free),
                            new IconConfigItem(DimensionSlopeTextPositionImages.middle, string.Empty, DimensionTextPositionStrings.middle, (object)DimensionTextPosition.middle),
                            new IconConfigItem(DimensionSlopeTextPositionImages.front, string.Empty, DimensionCircleTextPositionStrings.front, (object)DimensionCircleTextPosition.front),
                            new IconConfigItem(DimensionSlopeTextPositionImages.back, string.Empty, DimensionCircleTextPositionStrings.back, (object)DimensionCircleTextPosition.back),
                            new IconConfigItem(DimensionSlopeTextPositionImages.top, string.Empty, DimensionSlopeTextPositionStrings.middletop, (object)DimensionSlopeTextPosition.top),
                            new IconConfigItem(DimensionSlopeTextPositionImages.bottom, string.Empty, DimensionTextPositionStrings.bottom, (object)DimensionTextPosition.bottom)
                           );
        }

        /// <summary>
        /// Casts each listed enum member to int and compares it with value; any value that is not
        /// one of the six members returns the empty string rather than throwing.
        /// </summary>
        public static string GetTextPosition(int value)
        {
            string result = "";
            // C# rejects duplicate case constants, so the six members must have distinct integer
            // values across the three enum types or this switch will not compile.
            switch (value)
            {
                case (int)DimensionTextPosition.free:
                    result = DimensionTextPositionStrings.free;
                    break;
                case (int)DimensionTextPosition.middle:
                    result = DimensionTextPositionStrings.middle;
                    break;
                case (int)DimensionCircleTextPosition.front:
                    result = DimensionCircleTextPositionStrings.front;
                    break;
                case (int)DimensionCircleTextPosition.back:
                    result = DimensionCircleTextPositionStrings.back;
                    break;
                // Example: passing (int)DimensionSlopeTextPosition.top returns
                // DimensionSlopeTextPositionStrings.middletop, the same label the top icon carries
                // in the constructor.
                case (int)DimensionSlopeTextPosition.top:
                    result = DimensionSlopeTextPositionStrings.middletop;
                    break;
                case (int)DimensionTextPosition.bottom:
                    result = DimensionTextPositionStrings.bottom;
                    break;
            }
            // An unmatched value, for example one outside all three enums, falls through the
            // switch and keeps the empty string from the start.
            return result;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only for an explicit Dispose call and not from a finalizer, so the
            // component container is released only then.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs in both cases, after the local container, so the form itself is
            // always released.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources
                = new System.ComponentModel.ComponentResourceManager(
                                typeof(DimensionSlopeTextPositionDialog));
            this.SuspendLayout();
            //
            // $this
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoActivation = false;
            this.Name = "DimensionSlopeTextPositionDialog";
            this.SelectedTags = new object[0];
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }

    /// <summary>
    /// Offers five bending shapes shown by image alone: both strings of every item are empty, and
    /// the tags are the plain integers 1 to 5 in display order.
    /// </summary>
    public class SlabReinforcementBendingShapeDialog : TableSelectDialog
    {
        private System.ComponentModel.IContainer components = null;
        public SlabReinforcementBendingShapeDialog()
        {
            InitializeComponent();
            // The first argument is 6 here, compared with 1 for the text-position and
            // decimal-place dialogs and 8 for the character dialog. The tags are boxed int values,
            // so a caller reading a selected tag must unbox it as int.
            SetConfigItems(6, false,
                            new IconConfigItem(SlabReinforcementBendingShapeImages.Straight, string.Empty, string.Empty, 1),
                            new IconConfigItem(SlabReinforcementBendingShapeImages.Stirrup, string.Empty, string.Empty, 2),
                            new IconConfigItem(SlabReinforcementBendingShapeImages.BentOpen, string.Empty, string.Empty, 3),
                            new IconConfigItem(SlabReinforcementBendingShapeImages.Inclined, string.Empty, string.Empty, 4),
                            new IconConfigItem(SlabReinforcementBendingShapeImages.Hook, string.Empty, string.Empty, 5)
                           );
        }


        /// <summary>
        /// Same disposal order as the other dialogs: the container if present, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets standard Form properties that hide the maximize and minimize buttons and the
        /// caption icon and keep the dialog out of the taskbar. It ends with ResumeLayout(false)
        /// and no PerformLayout call, so any pending layout waits for the next layout event.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlabReinforcementBendingShapeDialog));
            this.SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SlabReinforcementBendingShapeDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// A character picker whose 37 icons come from CharSelectImages in resource order _01 to _37,
    /// each tagged with an EC_CharsET member; no item has label text.
    /// </summary>
    public class CharSelectDialog : TableSelectDialog
    {
        private System.ComponentModel.IContainer components = null;
        public CharSelectDialog()
            : base()
        {
            // Calls the same parameterless base constructor that the other dialogs reach
            // implicitly.
            InitializeComponent();
            // Images and tags are paired by position: _01 goes with EC_CharsET_CODE_QUESTION_MARK
            // and _37 with EC_CharsET_CODE_Z_DOT. Adding a character needs a new CharSelectImages
            // property, a matching resource entry and a new item in this list.
            SetConfigItems(8, false,
                new IconConfigItem(CharSelectImages._01, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_QUESTION_MARK),
                            new IconConfigItem(CharSelectImages._02, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_TRI_RIGHT),
                            new IconConfigItem(CharSelectImages._03, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_TRI_UP),
                            new IconConfigItem(CharSelectImages._04, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_AT),
                            new IconConfigItem(CharSelectImages._05, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_TILDE),
                            new IconConfigItem(CharSelectImages._06, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_AE_UPPER),
                            new IconConfigItem(CharSelectImages._07, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_OE_UPPER),
                            new IconConfigItem(CharSelectImages._08, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_AA_UPPER),
                            new IconConfigItem(CharSelectImages._09, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_J_CARON),
                            new IconConfigItem(CharSelectImages._10, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_J_ACUTE),
                            new IconConfigItem(CharSelectImages._11, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_L_CARON),
                            new IconConfigItem(CharSelectImages._12, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_L_ACUTE),
                            new IconConfigItem(CharSelectImages._13, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_N_CARON),
                            new IconConfigItem(CharSelectImages._14, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_N_ACUTE),
                            new IconConfigItem(CharSelectImages._15, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_R_CARON),
                            new IconConfigItem(CharSelectImages._16, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_R_ACUTE),
                            new IconConfigItem(CharSelectImages._17, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_S_CARON),
                            new IconConfigItem(CharSelectImages._18, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_R_CIRCLE),
                            new IconConfigItem(CharSelectImages._19, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_U_CIRCLE),
                            new IconConfigItem(CharSelectImages._20, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_U_ACUTE),
                            new IconConfigItem(CharSelectImages._21, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_Y_ACUTE),
                            new IconConfigItem(CharSelectImages._22, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_LIT),
                            new IconConfigItem(CharSelectImages._23, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_AE_LOWER),
                            new IconConfigItem(CharSelectImages._24, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_OE_LOWER),
                            new IconConfigItem(CharSelectImages._25, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_D_CARON),
                            new IconConfigItem(CharSelectImages._26, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_D_ACUTE),
                            new IconConfigItem(CharSelectImages._27, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_T_CARON),
                            new IconConfigItem(CharSelectImages._28, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_U_RING),
                            new IconConfigItem(CharSelectImages._29, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_AA_LOWER),
                            new IconConfigItem(CharSelectImages._30, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_T_ACUTE),
                            new IconConfigItem(CharSelectImages._31, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_Y_DIAERESIS),
                            new IconConfigItem(CharSelectImages._32, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_E_CARON),
                            new IconConfigItem(CharSelectImages._33, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_S_ACUTE),
                            new IconConfigItem(CharSelectImages._34, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_Z_CARON),
                            new IconConfigItem(CharSelectImages._35, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_Z_ACUTE),
                            new IconConfigItem(CharSelectImages._36, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_PERCENT),
                            new IconConfigItem(CharSelectImages._37, string.Empty, string.Empty, (object)EC_CharsET.EC_CharsET_CODE_Z_DOT)
                           );

            // These three AddGap calls come after SetConfigItems has supplied the items, and each
            // passes 25 as a byte.
            TableSelect.AddGap((byte)25);
            TableSelect.AddGap((byte)25);
            TableSelect.AddGap((byte)25);
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Unlike its sibling dialogs, this sets neither AutoScaleMode nor any window-button
        /// property, so those keep the base class value or whatever ApplyResources assigns.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CharSelectDialog));
            this.SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "CharSelectDialog";
            this.SelectedTags = new object[0];
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
    /// <summary>
    /// A strongly typed resource wrapper with one static Bitmap property per character image, all
    /// read through a single lazily created ResourceManager.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class CharSelectImages
    {

        /// <summary>
        /// The cached manager is created on the first read of ResourceManager and reused
        /// afterwards.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Culture used for every lookup; while it is null, ResourceManager falls back to the
        /// current thread's UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CharSelectImages()
        {
        }

        /// <summary>
        /// Every bitmap getter below reads through this property, so the first image access creates
        /// the manager.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // There is no lock here: two threads arriving together can each build a manager,
                // and the later assignment replaces the earlier one, with both reading the same
                // resources.
                if ((resourceMan == null))
                {
                    // The base name must match the embedded resources name in this assembly; if it
                    // does not, the first GetObject call throws MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fensarex.StrakonDialogs.TableSelect.CharSelectImages", typeof(CharSelectImages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            // The field is static, so setting Culture changes every later bitmap lookup for all
            // callers.
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Each bitmap getter asks the manager for the key equal to its own name and casts the
        /// result: a missing key yields null, and an entry of another type throws
        /// InvalidCastException.
        /// </summary>
        internal static System.Drawing.Bitmap _01
        {
            get
            {
                object obj = ResourceManager.GetObject("_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _02
        {
            get
            {
                object obj = ResourceManager.GetObject("_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _03
        {
            get
            {
                object obj = ResourceManager.GetObject("_03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _04
        {
            get
            {
                object obj = ResourceManager.GetObject("_04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _05
        {
            get
            {
                object obj = ResourceManager.GetObject("_05", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _06
        {
            get
            {
                object obj = ResourceManager.GetObject("_06", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _07
        {
            get
            {
                object obj = ResourceManager.GetObject("_07", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _08
        {
            get
            {
                object obj = ResourceManager.GetObject("_08", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _09
        {
            get
            {
                object obj = ResourceManager.GetObject("_09", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _10
        {
            get
            {
                object obj = ResourceManager.GetObject("_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _11
        {
            get
            {
                object obj = ResourceManager.GetObject("_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _12
        {
            get
            {
                object obj = ResourceManager.GetObject("_12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _13
        {
            get
            {
                object obj = ResourceManager.GetObject("_13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _14
        {
            get
            {
                object obj = ResourceManager.GetObject("_14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _15
        {
            get
            {
                object obj = ResourceManager.GetObject("_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _16
        {
            get
            {
                object obj = ResourceManager.GetObject("_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _17
        {
            get
            {
                object obj = ResourceManager.GetObject("_17", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _18
        {
            get
            {
                // Paired with EC_CharsET_CODE_R_CIRCLE in CharSelectDialog.
                object obj = ResourceManager.GetObject("_18", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _19
        {
            get
            {
                object obj = ResourceManager.GetObject("_19", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _20
        {
            get
            {
                object obj = ResourceManager.GetObject("_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _21
        {
            get
            {
                object obj = ResourceManager.GetObject("_21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _22
        {
            get
            {
                object obj = ResourceManager.GetObject("_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _23
        {
            get
            {
                object obj = ResourceManager.GetObject("_23", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _24
        {
            get
            {
                object obj = ResourceManager.GetObject("_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _25
        {
            get
            {
                object obj = ResourceManager.GetObject("_25", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _26
        {
            get
            {
                object obj = ResourceManager.GetObject("_26", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _27
        {
            get
            {
                object obj = ResourceManager.GetObject("_27", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _28
        {
            get
            {
                object obj = ResourceManager.GetObject("_28", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _29
        {
            get
            {
                object obj = ResourceManager.GetObject("_29", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _30
        {
            get
            {
                object obj = ResourceManager.GetObject("_30", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _31
        {
            get
            {
                object obj = ResourceManager.GetObject("_31", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _32
        {
            get
            {
                object obj = ResourceManager.GetObject("_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _33
        {
            get
            {
                object obj = ResourceManager.GetObject("_33", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _34
        {
            get
            {
                object obj = ResourceManager.GetObject("_34", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _35
        {
            get
            {
                object obj = ResourceManager.GetObject("_35", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _36
        {
            get
            {
                object obj = ResourceManager.GetObject("_36", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _37
        {
            get
            {
                // The last image, paired with EC_CharsET_CODE_Z_DOT in CharSelectDialog; a new
                // image needs the next key and a new property after this one.
                object obj = ResourceManager.GetObject("_37", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
    /// <summary>
    /// Offers five angle precision options whose int tags 0 to 4 match the suffixes of both their
    /// image and label resource names; this dialog has no lookup method.
    /// </summary>
    public class DecimalPlacesAngleDialog : TableSelectDialog
    {
        private System.ComponentModel.IContainer components = null;
        public DecimalPlacesAngleDialog()
        {
            InitializeComponent();
            // The tags are boxed ints in display order, so the item at position i has tag i,
            // unlike DecimalPlacesDialog.
            SetConfigItems(1, false,
new IconConfigItem(DecimalPlacesAngleImages._0, string.Empty, DecimalPlacesAngleStrings._0, 0),
                            new IconConfigItem(DecimalPlacesAngleImages._1, string.Empty, DecimalPlacesAngleStrings._1, 1),
                            new IconConfigItem(DecimalPlacesAngleImages._2, string.Empty, DecimalPlacesAngleStrings._2, 2),
                            new IconConfigItem(DecimalPlacesAngleImages._3, string.Empty, DecimalPlacesAngleStrings._3, 3),
                            new IconConfigItem(DecimalPlacesAngleImages._4, string.Empty, DecimalPlacesAngleStrings._4, 4)
           );

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ApplyResources reads the form's localized properties stored under the key "$this" for
        /// this type, and SuspendLayout batches those changes until ResumeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DecimalPlacesAngleDialog));
            this.SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "DecimalPlacesAngleDialog";
            this.SelectedTags = new object[0];
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
    /// <summary>
    /// Offers five rounding options whose int tags do not follow display order;
    /// GetDecimalPlacesRoundTo maps a tag back to its label.
    /// </summary>
    public class DecimalPlacesDialog : TableSelectDialog
    {
        private System.ComponentModel.IContainer components = null;
        public DecimalPlacesDialog()
        {
            InitializeComponent();
            // The items appear with tags 2, 5, 6, 3, 4. The resource suffixes _50 and _25 go with
            // tags 5 and 6, so tag and suffix match only for 2, 3 and 4, and the switch in
            // GetDecimalPlacesRoundTo repeats this exact pairing.
            SetConfigItems(1, false,
                new IconConfigItem(DecimalPlacesImages._2, string.Empty, DecimalPlacesStrings._2,  2),
                            new IconConfigItem(DecimalPlacesImages._50, string.Empty, DecimalPlacesStrings._50,  5),
                            new IconConfigItem(DecimalPlacesImages._25, string.Empty, DecimalPlacesStrings._25,  6),
                            new IconConfigItem(DecimalPlacesImages._3, string.Empty, DecimalPlacesStrings._3,  3),
                            new IconConfigItem(DecimalPlacesImages._4, string.Empty,DecimalPlacesStrings._4,  4)
           );

        }
        /// <summary>
        /// Returns the label for a stored tag, or the empty string for any value outside 2 to 6.
        /// Example: 5 gives DecimalPlacesStrings._50, 6 gives DecimalPlacesStrings._25, and 0 or 7
        /// gives the empty string.
        /// </summary>
        public static string GetDecimalPlacesRoundTo(int value)
        {
            string result = "";
            // The cases follow dialog order rather than numeric order, which makes no difference
            // to a switch.
            switch (value)
            {
                case 2:
                    result = DecimalPlacesStrings._2;
                    break;
                case 5:
                    result = DecimalPlacesStrings._50;
                    break;
                case 6:
                    result = DecimalPlacesStrings._25;
                    break;
                case 3:
                    result = DecimalPlacesStrings._3;
                    break;
                case 4:
                    result =DecimalPlacesStrings._4;
                    break;
            }
            // Any value without a case keeps the empty string set at the start.
            return result;
        }
        /// <summary>
        /// Releases the container only on an explicit Dispose, then always disposes the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Matches the angle dialog's setup: resources applied, name set, SelectedTags given an
        /// empty array, then layout resumed and performed.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DecimalPlacesDialog));
            this.SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "DecimalPlacesDialog";
            this.SelectedTags = new object[0];
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
