/*
 * A grid that, when system colours are off, passes a new table style through Colorize and adds it
 * to TableStyles.
 */
using System.Windows.Forms.Design;
using System.Windows.Forms;
using Fensarex.StrakonInterfaces.ColorManagement;

namespace Fensarex.DialogsBase.Controls
{
	public class DataGrid : System.Windows.Forms.DataGrid
	{
		public DataGrid()
			: base()
		{
			if (Ambience.Standard.SystemColor == false)
			{
				DataGridTableStyle ts = new DataGridTableStyle();
				Colorize(ts);
				TableStyles.Add(ts);
			}
		}
		public void Colorize(DataGridTableStyle tableStyle)
		{
		}
	}
}
