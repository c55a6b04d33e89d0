/*
 * Shows a properties dialog for steel construction settings. It has one pen field per given name,
 * each starting from the pen number at the same index, plus a parts-list field whose Excel feed
 * layout is read and picked through Strakon. On OK the edited pen numbers are copied into the list
 * the caller passed in.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using static Fensarex.StrakonInterfaces.Services;
using System.Collections.Generic;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    internal class SteelConstructionSettingsModel : StrakonPropertiesModel
    {
        public class Fields
        {
            public List<StrakonPenField> Pens;
            public ExcelFeedLayoutField ExcelFeedLayout;
        }

        public class ExcelFeedLayoutField : DialogField<string>
        {
            private string _entryName = "STAHLBAU";

            public ExcelFeedLayoutField(PropertiesCategory category, string label, string help)
                : base(category, label, help)
            { }

            /// <summary>
            /// Asks Strakon for the current layout every time the field is displayed, rather than
            /// showing Value.
            /// </summary>
            public override object GetValueToDisplay()
            {
                string layoutStr = "";
                Strakon.GetExcelfeedLayout(_entryName, ref layoutStr);
                return layoutStr;
            }

            /// <summary>
            /// Starts from an empty string and stores whatever layout SelectExcelfeedLayout
            /// returns.
            /// </summary>
            public override void ShowDialog()
            {
                string layoutStr = "";
                Strakon.SelectExcelfeedLayout(_entryName, ref layoutStr);
                Value = layoutStr;
            }
        }


        private List<string> _penNames;
        private List<int> _penNumbers;

        private Fields MyFields = new Fields();

        /// <summary>
        /// Keeps a reference to the caller's penNumbers list, so UpdatePenNumbers writes into it.
        /// penNumbers needs at least as many entries as penNames.
        /// </summary>
        public SteelConstructionSettingsModel(List<string> penNames, List<int> penNumbers)
        {
            _penNames = penNames;
            _penNumbers = penNumbers;
            InitFields();
        }

        private void InitFields()
        {
            var builder = new StrakonPropertiesModelBuilder(this);
            PropertiesCategory category;
            builder.RootCategory(out category, SteelConstructionSettingsStrings.Pens);
            MyFields.Pens = new List<StrakonPenField>();
            // Field i takes name i and number i, so the indexes line up for UpdatePenNumbers.
            for (int i = 0; i < _penNames.Count; i++)
            {
                MyFields.Pens.Add(new StrakonPenField(category, _penNames[i], null, null));
                MyFields.Pens[i].Value = _penNumbers[i];
            }

            builder.RootCategory(out category, SteelConstructionSettingsStrings.PartsList);
            MyFields.ExcelFeedLayout = new ExcelFeedLayoutField(category,
                SteelConstructionSettingsStrings.ExcelFeedLayout, null);
        }

        /// <summary>
        /// Copies each pen field's value back into _penNumbers at the same index.
        /// </summary>
        private void UpdatePenNumbers()
        {
            for (int i = 0; i < MyFields.Pens.Count; i++)
            {
                _penNumbers[i] = MyFields.Pens[i].Value;
            }
        }

        /// <summary>
        /// On OK, penNumbers is updated in place and reassigned to that same list. On any other
        /// result it is left as is and false is returned.
        /// </summary>
        public static bool ShowDialog(List<string> penNames, ref List<int> penNumbers)
        {
            var model = new SteelConstructionSettingsModel(penNames, penNumbers);
            if (StrakonPropertiesDialog.ShowDialog(
                PropertiesDialogStyle.Pure,
                model,
                SteelConstructionSettingsStrings.Title,
                "SteelConstructionSettings",
                false) == System.Windows.Forms.DialogResult.OK)
            {
                model.UpdatePenNumbers();
                penNumbers = model._penNumbers;
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
