/*
 * A field that shows the current synonym of a code and its path. In a standalone project it
 * instead shows a fixed self-sufficient label with the code file's folder and is disabled.
 * ShowDialog edits the synonym and then re-reads both synonym and path.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Fensarex.DialogsBase.PropertiesDialog;
using static Fensarex.StrakonInterfaces.Services;
using Services = Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class SynonymField : DialogField<string>
    {

        private string _synonym;
        private string _codeName;
        private string _path;

        public SynonymField(PropertiesCategory category, string label, string help, string codeName, bool standaloneProject) : base(category, label, help)
        {
            _codeName = codeName;

            if (standaloneProject)
            {
                SetSelfSufficientValue();
            }
            else
            {
                GetSynonymAndPath();
            }
        }

        private void SetSelfSufficientValue()
        {
            string codeFilePath;
            Services.Strakon.GetSystemPath(false, _codeName, _codeName, out codeFilePath);
            string workingDir = string.Empty;
            Services.Strakon.GetWorkingDir(ref workingDir);
            // The folder has to start with the working directory, which is cut off as a prefix
            // before a leading backslash is trimmed. For example, working dir "W" and folder
            // "W\sub" give "\sub", which is shown as "sub".
            string displayPath = Path.GetDirectoryName(codeFilePath).Substring(workingDir.Length);
            Value = string.Format("{0} ({1})", Strings.SelfSufficient, displayPath.TrimStart(new char[1] { '\\' }));
            Enabled = false;
        }

        public void GetSynonymAndPath()
        {

            Services.Strakon.GetSystemPathAndCurrentSynonym(_codeName, out _synonym, out _path);

            // The path value "ordner.dat" is shown as the work-area text instead.
            if (_path.Equals("ordner.dat"))
            {
                _path = SynonymDataStrings.WorkArea;
            }

            if (_path.Equals(string.Empty))
            {
                Value = _synonym;
            }
            else
            {
                // For example, synonym S with path P is shown as "S   (P)", with three spaces
                // before the bracket.
                Value = _synonym + "   (" + _path + ")";
            }
        }

        public override void ShowDialog()
        {
            SynonymDataDialog synonymDataDialog = new SynonymDataDialog();
            synonymDataDialog.ShowSynonymDataDialog(Label, _codeName, ref _synonym);
            // Re-reads the synonym and path from the service, which overwrites whatever the dialog
            // left in _synonym.
            GetSynonymAndPath();
        }
    }

}
