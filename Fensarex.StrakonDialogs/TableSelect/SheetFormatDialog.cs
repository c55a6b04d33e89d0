/*
 * A table-selection dialog that offers the paper sheet formats as ten icon cells in five columns,
 * each tagged with an integer code. GetSheetFormat maps the same codes back to the display
 * strings, so the two lists must stay in step.
 */
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;

namespace Fensarex.StrakonDialogs.TableSelect {
    public class SheetFormatDialog : TableSelectDialog {
        public SheetFormatDialog()
            : base() {
            InitializeComponent();
            // The tag is the stored format code. Within a size, the two variants differ in sign,
            // and -9 marks the free format.
            SetConfigItems(5, false,
                new IconConfigItem[] {
                    new IconConfigItem(SheetFormatImages.A4h, "", SheetFormatStrings.A4h, 4),
                    new IconConfigItem(SheetFormatImages.A3, "", SheetFormatStrings.A3, 3),
                    new IconConfigItem(SheetFormatImages.A2, "", SheetFormatStrings.A2, 2),
                    new IconConfigItem(SheetFormatImages.A1, "", SheetFormatStrings.A1, 1),
                    new IconConfigItem(SheetFormatImages.A0, "", SheetFormatStrings.A0, 0),
                    new IconConfigItem(SheetFormatImages.A4, "", SheetFormatStrings.A4, -4),
                    new IconConfigItem(SheetFormatImages.A3h, "", SheetFormatStrings.A3h, -3),
                    new IconConfigItem(SheetFormatImages.A2h, "", SheetFormatStrings.A2h, -2),
                    new IconConfigItem(SheetFormatImages.A1h, "", SheetFormatStrings.A1h, -1),
                    new IconConfigItem(SheetFormatImages.Free, "", SheetFormatStrings.Free, -9)
                });
        }

        /// <summary>
        /// An unknown code yields an empty string instead of throwing.
        /// </summary>
        public static string GetSheetFormat(int value) {
            switch (value) {
                case 0: return SheetFormatStrings.A0;
                case 1: return SheetFormatStrings.A1;
                case -1: return SheetFormatStrings.A1h;
                case 2: return SheetFormatStrings.A2;
                case -2: return SheetFormatStrings.A2h;
                case 3: return SheetFormatStrings.A3;
                case -3: return SheetFormatStrings.A3h;
                case -4: return SheetFormatStrings.A4;
                case 4: return SheetFormatStrings.A4h;
                case -9: return SheetFormatStrings.Free;
            }
            return "";
        }

        #region Construction and Initialization

        #region Private Fields

        private System.ComponentModel.IContainer components;

        #endregion

        /// <summary>
        /// Starts with no tags selected and DoActivation turned off, after layout values are loaded
        /// from the form's resources.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SheetFormatDialog));
            this.SuspendLayout();
            resources.ApplyResources(this, "$this");
            this.DoActivation = false;
            this.Name = "SheetFormatDialog";
            this.SelectedTags = new object[0];
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
