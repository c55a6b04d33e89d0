/*
 * The plainest properties dialog: a panel holding only the grid, with the grid's comments area
 * optionally hidden. Its overrides hand the grid, the panel and the minimum size to the
 * PropertiesDialog base.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonUtil;


namespace Fensarex.DialogsBase.PropertiesDialog
{
	public partial class PropertiesDialogMinimal : PropertiesDialog
	{
		internal PropertiesDialogMinimal(bool noComments)
		{

			// Any exception during setup is swallowed, so construction never fails here.
			try
            {
			    InitializeComponent();
                
                if (noComments)
                {
                    GetPropertiesGrid().CommentsVisibility = false;
                }
			}
			catch (Exception)
			{
		   }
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
			// The minimum width is the default horizontal gap plus 400 pixels, and the minimum
			// height is fixed at 80.
			int minWidth = StyleGuide.DefaultGap.Horizontal + 400;
			int minHeight = 80;
			return new Size(minWidth, minHeight);
		}
	}
}
