/*
 * Two-valued answer to whether a dialog stays open, with NO as zero.
 */
namespace Fensarex.DialogsBase.PropertiesDialog {
	public enum KeepDialogOpen{
		NO,
		YES,
	}
}
