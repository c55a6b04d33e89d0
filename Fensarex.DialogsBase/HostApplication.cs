using System.Windows.Forms;

namespace Fensarex.DialogsBase
{
	/// <summary>
	/// The host supplies the window handles that dialogs use as owners. One instance is registered
	/// through Instance.
	/// </summary>
	public abstract class HostApplication
	{
		static HostApplication _instance;

        /// <summary>
        /// Gets the parent window handle for the host application's main window.
        /// </summary>
        /// <returns>An <see cref="IWin32Window"/> object that respresents the handle
        /// for the main host application window or Null if it does not exist.</returns>
		public abstract IWin32Window GetHwnd();
        /// <summary>
        /// Gets the parent window handle for an active dialog box window that was created
        /// by calling the <c>CreateForm</c> method.
        /// </summary>
        /// <returns>An <see cref="IWin32Window"/> object that respresents the handle
        /// of the active dialog box or Null if it does not exist.</returns>
        public abstract IWin32Window GetActiveDialogHwnd();

        public HostApplication()
        {
            
        }

        /// <summary>
        /// Instance is null until the host assigns it, and the last assignment wins.
        /// </summary>
        public static HostApplication Instance
        {
            get
            {
                return _instance;
            }
            set
            {
                _instance = value;
            }

        }
    }
    /// <summary>
    /// This <c>DataGridColumn</c> class allows a default value
    /// to be set for an image cell in the case of NewItem placeholder row.
    /// If this columns default value is not set to a valid image, buttons on the
    /// last row may appear to have bitmaps on it.
    /// </summary>
    public class ImageColumnEmptyDefault : DataGridViewImageColumn
    {
        public ImageColumnEmptyDefault()
        {
            // Setting the template makes every cell, including the new-row placeholder, use the
            // empty default image.
            this.CellTemplate = new ImageCellEmptyDefault();
        }
    }

    /// <summary>
    /// This <c>DataGridViewImageCell</c> class allows a default value
    /// to be set for an image cell in the case of NewItem placeholder row.
    /// If this columns default value is not set to a valid image, buttons on the
    /// last row may appear to have bitmaps on it.
    /// </summary>
    public class ImageCellEmptyDefault : DataGridViewImageCell
    {
        public override object DefaultNewRowValue
        {
            get
            {
                // A new 1x1 bitmap is created on every read, so each caller receives its own
                // image.
                System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(1, 1);
                System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap);
                g.FillRectangle(System.Drawing.Brushes.Transparent, 0, 0, 1, 1);
                g.Dispose();
                return bitmap;
            }
        }
    }
}
