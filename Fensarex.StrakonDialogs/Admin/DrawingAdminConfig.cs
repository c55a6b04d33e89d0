/*
 * Plain settable values for a drawing administration dialog: title id, selection and path flags,
 * result and working mode.
 */
namespace Fensarex.StrakonDialogs.Admin
{
	public class DrawingAdminConfig
	{
		public int TitleId { get; set; }
		public bool BatchSelect { get; set; }
		public bool SingleSelect { get; set; }
		public bool PureChoice { get; set; }
		public bool PathChangeAllowed { get; set; }
		public int Result { get; set; }
		public int WorkingMode { get; set; }
	}
}
