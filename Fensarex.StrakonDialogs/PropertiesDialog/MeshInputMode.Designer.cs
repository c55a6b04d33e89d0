using System.Windows.Forms;
using Fensarex.DialogsBase.PropertiesDialog;
using System;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	internal class MeshInputMode : StrakonPropertiesModel
	{
		public Fensarex.DialogsBase.PropertiesDialog.BoolField InquireItemText;
		public Fensarex.DialogsBase.PropertiesDialog.ListField<int> ItemTextStyle;
		public Fensarex.DialogsBase.PropertiesDialog.BoolField SumOnlyInRepresentation;
		public Fensarex.DialogsBase.PropertiesDialog.BoolField ShowReinforcementReport;
		public Fensarex.DialogsBase.PropertiesDialog.BoolField ShowShapeMainViewOld;
		public Fensarex.DialogsBase.PropertiesDialog.BoolField OptimizeNewStyle;
		public Fensarex.DialogsBase.PropertiesDialog.BoolField OptimizeFollowUp;
		public Fensarex.DialogsBase.PropertiesDialog.BoolField OptimizeGeometry;
		public Fensarex.DialogsBase.PropertiesDialog.BoolField OptimizeNewLaying;
		public Fensarex.DialogsBase.PropertiesDialog.BoolField CountMeshMainView;

		public static bool ShowDialog(string[] modnamen, ref int[] modwert) {
			MeshInputMode modeProp = new MeshInputMode();
			modeProp.SetValues(modnamen, modwert);
			DialogResult result = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, modeProp, MeshInputModeStrings.Title, "MeshInputMode");
			if (result == DialogResult.OK)
				modeProp.GetValues(modnamen, ref modwert);

			return result == DialogResult.OK;
		}

		public void Fill(PropertiesModelBuilder builder) {
			builder.RootCategory(MeshInputModeStrings.Title, MeshInputModeStrings.TitleHelp);

			builder.BoolField(out this.InquireItemText, MeshInputModeStrings.InquireItemText, MeshInputModeStrings.InquireItemTextHelp);
			ListFieldOptions<int> ItemTextStyleOptions = new ListFieldOptions<int>();
			ItemTextStyleOptions.Add(MeshInputModeStrings.ItemTextStyleItemAndText, null, 1);
			ItemTextStyleOptions.Add(MeshInputModeStrings.ItemTextStyleOnlyItem, null, 2);
      ItemTextStyleOptions.Add(MeshInputModeStrings.ItemTextStyleNone, null, 0);
			builder.ListField(out this.ItemTextStyle, MeshInputModeStrings.ItemTextStyle, MeshInputModeStrings.ItemTextStyleHelp, ItemTextStyleOptions);
			builder.BoolField(out this.SumOnlyInRepresentation, MeshInputModeStrings.SumOnlyInRepresentation, MeshInputModeStrings.SumOnlyInRepresentationHelp);
			builder.BoolField(out this.ShowReinforcementReport, MeshInputModeStrings.ShowReinforcementReport, MeshInputModeStrings.ShowReinforcementReportHelp);
			builder.BoolField(out this.ShowShapeMainViewOld, MeshInputModeStrings.ShowShapeMainViewOld, MeshInputModeStrings.ShowShapeMainViewOldHelp);
			builder.BoolField(out this.OptimizeNewStyle, MeshInputModeStrings.OptimizeNewStyle, MeshInputModeStrings.OptimizeNewStyleHelp);
			builder.BoolField(out this.OptimizeFollowUp, MeshInputModeStrings.OptimizeFollowUp, MeshInputModeStrings.OptimizeFollowUpHelp);
			builder.BoolField(out this.OptimizeGeometry, MeshInputModeStrings.OptimizeGeometry, MeshInputModeStrings.OptimizeGeometryHelp);
			builder.BoolField(out this.OptimizeNewLaying, MeshInputModeStrings.OptimizeNewMeshLaying, MeshInputModeStrings.OptimizeNewMeshLayingHelp);
			builder.BoolField(out this.CountMeshMainView, MeshInputModeStrings.CountAtMeshMainViews, MeshInputModeStrings.CountAtMeshMainViewsHelp);
		}

		public MeshInputMode() {
			InitFields();
		}

		public override void UpdateModel(PropertiesUpdateReason updateReason) {
			this.OptimizeFollowUp.Enabled = !this.OptimizeNewStyle.Value;
			base.UpdateModel(updateReason);
		}

		private void InitFields() {
			StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);
			Fill(builder);
		}

		public void SetValues(string[] modnamen, int[] modwert) {
			this.SumOnlyInRepresentation.Value = !System.Convert.ToBoolean(modwert[12]);
			this.InquireItemText.Value = !System.Convert.ToBoolean(modwert[13]);
			this.ItemTextStyle.Value = (modwert[14]);
			this.ShowReinforcementReport.Value = System.Convert.ToBoolean(modwert[6]);
			this.ShowShapeMainViewOld.Value = System.Convert.ToBoolean(modwert[15]);
			this.OptimizeNewStyle.Value = System.Convert.ToBoolean(modwert[16]);
			this.OptimizeFollowUp.Value = System.Convert.ToBoolean(modwert[17]);
			this.OptimizeGeometry.Value = System.Convert.ToBoolean(modwert[19]);
			this.OptimizeNewLaying.Value = System.Convert.ToBoolean(modwert[20]);
			this.CountMeshMainView.Value = System.Convert.ToBoolean(modwert[21]);
		}

		public void GetValues(string[] modnamen, ref int[] modwert) {
			modwert[12] = System.Convert.ToInt32(!this.SumOnlyInRepresentation.Value);
			modwert[13] = System.Convert.ToInt32(!this.InquireItemText.Value);
			modwert[14] = this.ItemTextStyle.Value;
			modwert[6] = System.Convert.ToInt32(this.ShowReinforcementReport.Value);
			modwert[15] = System.Convert.ToInt32(this.ShowShapeMainViewOld.Value);
			modwert[16] = System.Convert.ToInt32(this.OptimizeNewStyle.Value);
			modwert[17] = System.Convert.ToInt32(this.OptimizeFollowUp.Value);
			modwert[19] = System.Convert.ToInt32(this.OptimizeGeometry.Value);
			modwert[20] = System.Convert.ToInt32(this.OptimizeNewLaying.Value);
			modwert[21] = System.Convert.ToInt32(this.CountMeshMainView.Value);
		}
	}
}
