using System;
using Fensarex.DialogsBase.PropertiesDialog;
using fastJSON;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    internal class RebarInputMode : StrakonPropertiesModel
    {
        public Fensarex.DialogsBase.PropertiesDialog.BoolField                   InquireItemText;
        public Fensarex.DialogsBase.PropertiesDialog.ListField< Int32 >          ItemTextStyle;
        public Fensarex.DialogsBase.PropertiesDialog.BoolField                   SumOnlyInRepresentation;
        public Fensarex.DialogsBase.PropertiesDialog.BoolField                   MarkAtEndArrow;
        public Fensarex.DialogsBase.PropertiesDialog.BoolField                   ShowReinforcementReport;
        public Fensarex.DialogsBase.PropertiesDialog.BoolField                   ShowShapeMainViewOld;
        public Fensarex.DialogsBase.PropertiesDialog.BoolField                   SpacingInMainView;
        public Fensarex.DialogsBase.PropertiesDialog.BoolField                   InquireAdditionalVariableLengthLeg;
        public Fensarex.DialogsBase.PropertiesDialog.BoolField                   AutoCheckHookLengths;
        public static bool ShowDialog(string[] modname, ref int[] modwert)
        {
            var model=new RebarInputMode();
            model.SetValues(modname, modwert);
            var result=StrakonPropertiesDialog.ShowDialog(Fensarex.DialogsBase.PropertiesDialog.PropertiesDialogStyle.Pure, model, RebarInputModeStrings.Title, "RebarInputMode", false);
            if (result==System.Windows.Forms.DialogResult.OK)
                model.GetValues(modname, ref modwert);
            return result==System.Windows.Forms.DialogResult.OK;
        }
        
        public void Fill(PropertiesModelBuilder builder)
        {
            builder.RootCategory(RebarInputModeStrings.Title, RebarInputModeStrings.TitleHelp);
		builder.BoolField(out InquireItemText,RebarInputModeStrings.InquireItemText, RebarInputModeStrings.InquireItemTextHelp);
		ListFieldOptions< Int32 > ItemTextStyleOptions = new ListFieldOptions< Int32 >();
		ItemTextStyleOptions.Add(RebarInputModeStrings.ItemTextStyleItemAndText,(System.Drawing.Image)null, 1 );
		ItemTextStyleOptions.Add(RebarInputModeStrings.ItemTextStyleOnlyItem,(System.Drawing.Image)null, 2 );
		ItemTextStyleOptions.Add(RebarInputModeStrings.ItemTextStyleNone,(System.Drawing.Image)null, 0 );
		builder.ListField< Int32 >(out ItemTextStyle,RebarInputModeStrings.ItemTextStyle, RebarInputModeStrings.ItemTextStyleHelp,ItemTextStyleOptions);
		builder.BoolField(out SumOnlyInRepresentation,RebarInputModeStrings.SumOnlyInRepresentation, RebarInputModeStrings.SumOnlyInRepresentationHelp);
		builder.BoolField(out MarkAtEndArrow,RebarInputModeStrings.MarkAtEndArrow, RebarInputModeStrings.MarkAtEndArrowHelp);
		builder.BoolField(out ShowReinforcementReport,RebarInputModeStrings.ShowReinforcementReport, RebarInputModeStrings.ShowReinforcementReportHelp);
		builder.BoolField(out ShowShapeMainViewOld,RebarInputModeStrings.ShowShapeMainViewOld, RebarInputModeStrings.ShowShapeMainViewOldHelp);
		builder.BoolField(out SpacingInMainView,RebarInputModeStrings.SpacingInMainView, RebarInputModeStrings.SpacingInMainViewHelp);
		builder.BoolField(out InquireAdditionalVariableLengthLeg,RebarInputModeStrings.InquireAdditionalVariableLengthLeg, RebarInputModeStrings.InquireAdditionalVariableLengthLegHelp);
		builder.BoolField(out AutoCheckHookLengths,RebarInputModeStrings.AutoCheckHookLengths, RebarInputModeStrings.AutoCheckHookLengthsHelp);
        }
        public RebarInputMode()
        {
            InitFields();
        }
        void InitFields()
        {
            StrakonPropertiesModelBuilder builer=new StrakonPropertiesModelBuilder(this);
            Fill(builer);
        }
        public void SetValues(string[] modnamen,int[] modwert)
        {
            InquireAdditionalVariableLengthLeg.Value=!System.Convert.ToBoolean(modwert[0]);
            SumOnlyInRepresentation.Value=!System.Convert.ToBoolean(modwert[1]);
            SpacingInMainView.Value=System.Convert.ToBoolean(modwert[2]);
            InquireItemText.Value=!System.Convert.ToBoolean(modwert[3]);

            ItemTextStyle.Value=modwert[4];
            MarkAtEndArrow.Value=System.Convert.ToBoolean(modwert[5]);
            ShowReinforcementReport.Value=System.Convert.ToBoolean(modwert[6]);
            ShowShapeMainViewOld.Value=System.Convert.ToBoolean(modwert[7]);
            AutoCheckHookLengths.Value=System.Convert.ToBoolean(modwert[22]);

        }
        public void GetValues(string[] modnamen,ref int[] modwert)
        {
            modwert[0]=System.Convert.ToInt32(!InquireAdditionalVariableLengthLeg.Value);
            modwert[1]=System.Convert.ToInt32(!SumOnlyInRepresentation.Value);
            modwert[2]=System.Convert.ToInt32(SpacingInMainView.Value);
            modwert[3]=System.Convert.ToInt32(!InquireItemText.Value);

            modwert[4]=ItemTextStyle.Value;
            modwert[5]=System.Convert.ToInt32(MarkAtEndArrow.Value);
            modwert[6]=System.Convert.ToInt32(ShowReinforcementReport.Value);
            modwert[7]=System.Convert.ToInt32(ShowShapeMainViewOld.Value);
            modwert[22]=System.Convert.ToInt32(AutoCheckHookLengths.Value);

        }
    }
}
