/*
 * Enumerations nested in the drawing-data dialog: a private list of the dialog's data fields, the
 * public results the dialog can report to its caller, and a private editor mode.
 */
using Fensarex.DialogsBase;

namespace Fensarex.StrakonDialogs
{
	public partial class DrawingDataDlg : Dialog
	{
		private enum DataField
		{
			Description,
			DrawingNumber,
			RebarDrawing,
			DrawingIndex,
			RebarDrawingIndex,
			Status,
			Customer0,
			Customer1,
			Customer2,
			Project0,
			Project1,
			Project2,
			Component,
			Level,
			OrderNumber,
			PpcSteel,
			PpcConcrete,
			PpcCover,
			PpcPrestress,
			PpcPosition,
			PpcType,
			PpcVolume,
			PpcWeight,
			Author0,
			Author1,
			Author2,
			Author3,
			Signed,
			AsbNumber1,
			AsbNumber2,
			FreeText1,
			FreeText2,
			FreeText3,
			FreeText4,
			FreeText5,
			FreeText6,
			FreeText7,
			FreeText8,
			FreeText9,
			FreeText10,
			FreeText11
		}

		/// <summary>
		/// Undefined and Abort are negative and Ok is 0, so the rest count up from 1: Save is 1,
		/// SaveAs 2, through OpenAdminDlgLocked at 9.
		/// </summary>
		public enum DlgReturnEvent
		{
			Undefined = -2,
			Abort = -1,
			Ok = 0,
			Save,
			SaveAs,
			Open,
			OpenAdminDlg,
			LoadSession,
			FinishNewPlanOk,
			FinishNewPlanApply,
			NewFromLib,
			OpenAdminDlgLocked
		}

		private enum DrawingEditorMode
		{
			/// <summary>
			/// Starts at 1, so BuildingModeller is 2 and ProjectModeler 3.
			/// </summary>
			Viewer = 1,
			BuildingModeller,
			ProjectModeler
		}
	}
}
