/*
 * A properties dialog with a category tree beside the grid. After designer setup, the grid is
 * linked to the tree and to a help-image box. The constructor flag turns on both check boxes and
 * tri-state check boxes in the tree.
 */
using System.Drawing;
using System.Windows.Forms;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonUtil;

namespace Fensarex.DialogsBase.PropertiesDialog
{
	public partial class PropertiesDialogWithTree : PropertiesDialog
	{
		private System.Windows.Forms.Panel _mainPanel;
		private System.Windows.Forms.PictureBox _propertyImage;
		private Fensarex.DialogsBase.Controls.TreeView _categoryTree;
		protected PropertiesGrid _propertiesGrid;

		internal PropertiesDialogWithTree(bool checkBoxesInTree)
		{
			InitializeComponent();

			this._propertiesGrid.CategoryTree = this._categoryTree;
			this._propertiesGrid.HelpImage = this._propertyImage;
			this._categoryTree.CheckBoxes = checkBoxesInTree;
			this._categoryTree.CheckBoxesTriState = checkBoxesInTree;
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
			// The wider of the tree and the image, plus the gap and 400. For example, a 180 tree,
			// a 150 image and a 10 gap give a width of 590.
			int minWidth = (_categoryTree.Width > _propertyImage.Width ? _categoryTree.Width : _propertyImage.Width) + (StyleGuide.DefaultGap.Horizontal + 400);
			int minHeight = 80 + _propertyImage.Height;
			return new Size(minWidth, minHeight);
		}
	}
}
