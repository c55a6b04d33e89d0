/*
 * A properties dialog that shows a preview image next to the grid, regenerated by a Preview
 * object. The preview's UpdateOnSelectionChanged flag picks the trigger: a change of grid
 * selection, or a change of field value. The refresh button also recalculates with no field.
 * UpdatePreview has the Preview update itself from the grid model, then reloads the picture from
 * Location and sets the picture background from the drawing background colour. The stop button
 * calls a handler supplied by the caller; without one, both buttons are hidden.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonUtil;

namespace Fensarex.DialogsBase.PropertiesDialog
{
	public partial class PropertiesDialogWithImageBoxAndPreview : PropertiesDialog
	{
		private Preview _preview = null;
		private EventHandler _stopPreview;

		private System.Windows.Forms.Panel _mainPanel;
		private System.Windows.Forms.PictureBox _propertyImage;
		protected PropertiesGrid _propertiesGrid;
		private PictureBox _previewImage;
		private Fensarex.DialogsBase.Controls.IconButtonLarge _refreshImage;
		private Fensarex.DialogsBase.Controls.IconButtonLarge _stopPreviewing;
		
		internal PropertiesDialogWithImageBoxAndPreview(Preview preview, EventHandler stopPreview)
		{
			InitializeComponent();

			this._preview = preview;
			this._stopPreview = stopPreview;
			this._propertiesGrid.HelpImage = this._propertyImage;
			// The preview is dereferenced here, so it must not be null. The flag subscribes to
			// exactly one of the two grid events.
			if(this._preview.UpdateOnSelectionChanged)
			{
				this._propertiesGrid.SelectedObjectChanged += new PropertiesGrid.SelectedObjectChangedEventHandler(this.HandleSelectedObjectChanged);
			}
			else
			{
				_propertiesGrid.FieldValueChanged += new PropertiesGrid.FieldValueChangedEventHandler(HandleFieldValueChanged);
			}
			if(stopPreview == null)
			{
				_stopPreviewing.Visible = false;
				_refreshImage.Visible = false;
			}
			SetToolTip(_stopPreviewing, Strings.CancelPreviewing);
			SetToolTip(_refreshImage, Strings.UpdatePreview);
		}

		protected override PropertiesGrid GetPropertiesGrid()
		{
			return _propertiesGrid;
		}

		protected override Control GetMainPanel()
		{
			return _mainPanel;
		}

		protected override Size GetMinimumSize()
		{
			int minWidth = 2 * _propertyImage.Width + StyleGuide.DefaultGap.Horizontal;
			int minHeight = 80 + _propertyImage.Height;
			return new Size(minWidth, minHeight);
		}

		public void HandleFieldValueChanged(object sender, PropertyChangedEventArgs e)
		{
			UpdatePreview(e.Field);
		}

		public void HandleSelectedObjectChanged(object sender, SelectedObjectChangedEventArgs e)
        {
            if (e.PropObject is PropertiesField)
            {
    			UpdatePreview(e.PropObject as PropertiesField);
            }
            else
            {
                // Selecting a category or another object that is not a field still recalculates
                // the preview, with null passed as the field.
                UpdatePreview(null);
            }
		}
		
		private void HandleLoad(object sender, EventArgs e)
		{
			// The stop button starts disabled and is enabled only while UpdatePreview is running a
			// calculation.
			_stopPreviewing.Enabled = false;
		}

		private void UpdatePreview(PropertiesField field)
		{
			Cursor oldCursor = this.Cursor;
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			if(_preview != null)
			{
				// The buttons are toggled around the Update call and restored once the new image
				// is set.
				_stopPreviewing.Enabled = true;
				_refreshImage.Enabled = false;
				_preview.Update(this._propertiesGrid.Model, field);
				// Reset image location to update the image content
				if(_preview.Location != null)
				{
					_previewImage.ImageLocation = null;
				}
				_previewImage.ImageLocation = _preview.Location;
				// The value is converted with ColorFromBgr, so it is read as a BGR-ordered
				// integer.
				int backgroundcolor = Services.Strakon.GetDrawingBackground();
				_previewImage.BackColor = StrakonColor.ColorFromBgr(backgroundcolor);
				_stopPreviewing.Enabled = false;
				_refreshImage.Enabled = true;
			}
			this.Cursor = oldCursor;
		}

		private void _previewImage_Click(object sender, EventArgs e)
		{
			UpdatePreview(null);
		}

		private void StopPreviewCalculation(object sender, EventArgs e)
		{
			if(_stopPreview != null)
			{
				// The handler receives this dialog as sender. Stop then stays disabled until the
				// next UpdatePreview.
				_stopPreview(this, new EventArgs());
				_stopPreviewing.Enabled = false;
			}
		}
	}

	/// <summary>
	/// A base preview that holds only an image location. Its Update does nothing, so subclasses
	/// override it to regenerate the image and may change Location.
	/// </summary>
	public class Preview
	{
		private string _location;

		/// <summary>
		/// The flag is false unless a subclass sets it, so a plain Preview recalculates on field
		/// value changes.
		/// </summary>
		public bool UpdateOnSelectionChanged { get; protected set; }

		public Preview()
		{
		}

		public Preview(string location)
		{
			this.Location = location;
		}

		public string Location
		{
			get
			{
				return _location;
			}
			set
			{
				_location = value;
			}
		}

		public virtual void Update(PropertiesModel model, PropertiesField field)
		{
		}
	}
}
