/*
 * A text field with one action button that edits multi-line text through the exported text manager
 * call, keeping the lines joined by a line-break substitution character. It also sets a symbol
 * replacing map for five keys.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fensarex.StrakonUtil;
using static Fensarex.StrakonInterfaces.Services;
using Services = Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class TextWithTextManagerFieldNew : TextWithFavoritesAndActionsField
    {
        public TextWithTextManagerFieldNew(PropertiesCategory category, string label, string help,
            IList<ActionDescriptor> actionDescriptors = null) :
            base(category, label, help, actionDescriptors)
        {
            // Any actionDescriptors passed to the constructor are replaced by this single action.
            ActionDescriptors = new[]
            {
                new ActionDescriptor(Imagery.IconId12X12.ThreeDots, new EventHandler(ShowDialog))
            };

            IFieldWithSymbolReplacing symbolReplacing = this;
            symbolReplacing.ReplacingMap = new Dictionary<Keys, String>();          
            symbolReplacing.ReplacingMap.Add(Keys.U, "▫");
            symbolReplacing.ReplacingMap.Add(Keys.O, "●");
            symbolReplacing.ReplacingMap.Add(Keys.N, "□");
            symbolReplacing.ReplacingMap.Add(Keys.D, "ø");
            symbolReplacing.ReplacingMap.Add(Keys.B, "◊");
        }
 
        public void ShowDialog(object sender,  EventArgs ea)
        {
            // Only the first character of LineBreak is used to separate lines.
            string[] lines = Value.Split(StrakonSubstitutionCharacters.LineBreak[0]);
            if (Exports.ShowTextManagerDialog(0, ref lines, 10000))
            {
                // On a true result the lines are joined back with that character and no trailing
                // one, so ["a", "b"] becomes "a", the character, then "b". A false result leaves
                // Value untouched.
                Value = "";

                for (int i = 0; i < lines.Length; i++)
                {
                    Value += lines[i];
                    if (i < lines.Length -1 )
                    {
                        Value += StrakonSubstitutionCharacters.LineBreak[0].ToString();
                    }
                }
            }
        }
    }
}
