/*
 * A table-selection dialog that shows caller-supplied images as icon cells. Each image is fitted
 * into a cell-sized bitmap and centered. It is then paired with its text, tooltip and tag and
 * handed to the base class in one SetConfigItems call.
 */
using System.Collections.Generic;
using System.Linq;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;

namespace Fensarex.StrakonDialogs.TableSelect {
    public class SelectImageDialog : TableSelectDialog {
        public SelectImageDialog() {
            InitializeComponent();
        }
        #region Public Methods

        /// <summary>
        /// texts, tooltipTexts and tags are indexed alongside images and must be at least as long.
        /// Metafiles are rendered 10 pixels lower than the cell and then centered.
        /// </summary>
        public void InitializeDialogParams(string caption, int columnCount, int itemWidth, int itemHeight, System.Drawing.Image[] images, string[] texts, string[] tooltipTexts, int[] tags) {
            this.Text = caption;
            List<IconConfigItem> items = new List<IconConfigItem>();
            int ww = itemWidth;
            int hh = itemHeight - 10;
            for (int i = 0; i < images.Length; i++) {
                System.Drawing.Image img = null;
                if (images[i] is System.Drawing.Bitmap) {
                    img = images[i];
                } else if (images[i] is System.Drawing.Imaging.Metafile) {
                    // A failed metafile render is replaced by an empty bitmap of full cell size.
                    img = StrakonGraphics.GetImageFromMetafile(images[i] as System.Drawing.Imaging.Metafile, ww, hh);
                    if (img == null) {
                        img = new System.Drawing.Bitmap(itemWidth, itemHeight);
                    }
                }
                System.Drawing.Bitmap b = new System.Drawing.Bitmap(itemWidth, itemHeight);
                System.Drawing.Graphics gr = System.Drawing.Graphics.FromImage(b);
                // Centres the image, which may be larger than the cell. A 64×64 cell with a 64×54
                // image gives x = 0 and y = 5.
                float x = (b.Width - (float)img.Width) / 2;
                float y = (b.Height - (float)img.Height) / 2;
                gr.DrawImage(img, new System.Drawing.PointF(x, y));
                IconConfigItem item = new IconConfigItem(b, texts[i], tooltipTexts[i], tags[i]);
                items.Add(item);
            }
            SetConfigItems(columnCount, true, items.ToArray());
        }
        #endregion
        #region Private Fields

        private System.ComponentModel.IContainer components;

        #endregion

        #region Construction and Initialization

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "SelectImageDialog";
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
