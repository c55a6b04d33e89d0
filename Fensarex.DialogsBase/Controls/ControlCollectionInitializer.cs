/*
 * Builds the picture-box items of an XFlowLayoutPanel from parallel arrays. For each tag it
 * creates a bordered HoverPictureBox, or a TitledPictureBox when a text is given, and sets its
 * tag, checked state and image from a file path, Metafile or Bitmap. It then adds the item to the
 * owner panel. CollectionOwner and the size, margin, padding and border settings must be set
 * before InitializeControlCollection runs. The image area is computed once from these and reused
 * for every item. Application.DoEvents runs between items, so a handler can set Break and stop the
 * loop partway.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace Fensarex.DialogsBase.Controls
{
    public class ControlCollectionInitializer
    {
        #region Properties

        /// <summary>
        /// Checked before each item is built; once true, the loop returns at once and items already
        /// added stay in the panel.
        /// </summary>
        public bool Break { get; set; }

        public Size ControlSize { get; set; }

        public Padding ControlMargin { get; set; }

        public Padding ControlPadding { get; set; }

        public Color ControlBackColor { get; set; }

        public bool BackColorByOwner { get; set; }

        /// <summary>
        /// Used as the border width of each item and subtracted twice, once per side, from the room
        /// left for the image.
        /// </summary>
        public int ItemBorderThickness { get; set; }

        public XFlowLayoutPanel CollectionOwner { get { return _collectionOwner; } set { _collectionOwner = value; } }

        #endregion

        #region Methods

        /// <summary>
        /// The arrays are parallel and indexed by position in tags, which sets the item count, so
        /// views must be at least as long. Texts and toolTipTexts may be null or empty, but
        /// otherwise must also be that long.
        /// </summary>
        public void InitializeControlCollection(object[] views, string[] texts, string[] toolTipTexts, int[] tags, int[] selectedTags, int[] notAllowedForRemoveTags)
        {
            _collectionOwner.NotAllowedForRemoveTags.Clear();
            for (int index = 0; index < tags.Length; index++)
            {
                if (this.Break)
                    return;
                object view = views[index];
                string text = (texts == null || texts.Length == 0) ? String.Empty : texts[index];
                string toolTipText = (toolTipTexts == null || toolTipTexts.Length == 0 || String.IsNullOrEmpty(toolTipTexts[index])) ? text : toolTipTexts[index];
                int tag = tags[index];
                bool isSelected = false;
                // In SelectImmediately mode only selectedTags[0] counts: with selectedTags {5, 7},
                // only the item tagged 5 is checked. In other modes any listed tag is checked.
                if (selectedTags == null || selectedTags.Length == 0)
                {
                    isSelected = false;
                }
                else if (_collectionOwner.SelectionMode == XFlowLayoutPanel.ElementSelectionModes.SelectImmediately)
                {
                    isSelected = (selectedTags[0] == tag);
                }
                else
                {
                    isSelected = selectedTags.Contains<int>(tag);
                }
                NewControlToCollection(view, text, toolTipText, tag, isSelected);
                // Pumps pending window messages so the UI repaints and input is handled while
                // items are added; a handler run here may set Break.
                Application.DoEvents();
            }
            // The protected list was cleared before the loop, so if Break ended it early the list
            // stays empty.
            if (notAllowedForRemoveTags != null)
                _collectionOwner.NotAllowedForRemoveTags.AddRange(notAllowedForRemoveTags);
        }

        #endregion

        #region Private members

        /// <summary>
        /// Items with no text get a plain HoverPictureBox; items with text get a TitledPictureBox,
        /// and the label height is taken out of the image area.
        /// </summary>
        private void NewControlToCollection(object view, string text, string toolTipText, int tag, bool isSelected)
        {
            HoverPictureBox ctrl;

            if (String.IsNullOrEmpty(text))
            {
                ctrl = ActivateControlInstance<HoverPictureBox>();
                if (this._imageLimits.IsEmpty)
                    CalculateImageLimits();
            }
            else
            {
                ctrl = ActivateControlInstance<TitledPictureBox>();
                if (this._imageLimits.IsEmpty)
                    CalculateImageLimits(0, (ctrl as TitledPictureBox).LabelSize.Height);
                (ctrl as TitledPictureBox).Text = text;
            }

            // ActivateControlInstance casts with 'as', so a null result skips the item.
            if (ctrl == null) return;

            ctrl.Tag = tag;
            ctrl.Checked = isSelected;

            string viewFilePath = String.Empty;
            // A string is passed to GetImageByLocation as a location, with _imageLimits as the
            // size. A view of any other type leaves the item without an image.
            if (view is String)
            {
                viewFilePath = (string)view;
                ctrl.Image = StrakonGraphics.GetImageByLocation(ref viewFilePath, _imageLimits, ImageFormat.Png, true);
            }
            else if (view is Metafile)
            {
                Image resizedImage = StrakonGraphics.GetImageFromMetafile((Metafile)view, _imageLimits.Width, _imageLimits.Height);
                if (resizedImage != null)
                {
                    ctrl.Image = resizedImage;
                }
                else
                {
                    // When the metafile gives no image, a blank bitmap of the image-area size is
                    // used instead.
                    ctrl.Image = new Bitmap(_imageLimits.Width, _imageLimits.Height);
                }
            }
            else if (view is Bitmap)
            {
                ctrl.Image = (Bitmap)view;
            }

            _collectionOwner.Add(ctrl);
        }

        private T ActivateControlInstance<T>() where T : Fensarex.DialogsBase.Controls.HoverPictureBox
        {
            T ctrl;
            if (typeof(T) == typeof(TitledPictureBox))
            {
                ctrl = (new TitledPictureBox()) as T;
                (ctrl as TitledPictureBox).IgnoreTextLength = true;
            }
            else
            {
                // HoverPictureBox is built with a one-unit border, which the next line replaces
                // with ItemBorderThickness.
                ctrl = (new HoverPictureBox(new Border(1), true)) as T;
            }
            ctrl.Border = new Border(this.ItemBorderThickness);
            ctrl.FitImageToControl = true;
            ctrl.Size = ControlSize;
            ctrl.Margin = ControlMargin;
            ctrl.Padding = ControlPadding;
            ctrl.ImageAlignment = ControlAlignment.MiddleCenter;
            ctrl.ShowBorder = true;
            if (BackColorByOwner)
            {
                // The binding makes the item's BackColor follow the owner panel's BackColor for as
                // long as the binding exists.
                ctrl.DataBindings.Add("BackColor", this._collectionOwner, "BackColor");
            }
            else
            {
                ctrl.BackColor = this.ControlBackColor;
            }
            return ctrl;
        }

        /// <summary>
        /// Example: ControlSize 100x120, border 2, padding 5 on all sides, label height 20 gives
        /// 100-4-10=86 wide and 120-4-10-20=86 high.
        /// </summary>
        private void CalculateImageLimits(int asfX = 0, int asfY = 0)
        {
            int imageLimitX = ControlSize.Width - 2 * this.ItemBorderThickness - ControlPadding.Left - ControlPadding.Right - asfX;
            int imageLimitY = ControlSize.Height - 2 * this.ItemBorderThickness - ControlPadding.Top - ControlPadding.Bottom - asfY;
            _imageLimits = new Size(imageLimitX, imageLimitY);
        }

        #endregion

        #region Members

        private XFlowLayoutPanel _collectionOwner = null;
        /// <summary>
        /// Empty until the first item is built and never reset afterwards, so that first item
        /// decides whether a label height is reserved for all later items.
        /// </summary>
        private Size _imageLimits;

        #endregion
    }
}
