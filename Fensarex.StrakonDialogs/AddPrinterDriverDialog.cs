/*
 * Lets the user pick a printer driver template and a new name, then copies the template's .drv
 * file to <name>.use in the plotrei system directory. ShowAddPrinterDriverDialog stores the
 * templates before ShowDialog, so the Load handler can bind them to the combo box. Load, the
 * selection handler and the OK handler all pass names through ValidDriverName, which proposes a
 * name whose .use file does not exist yet.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Fensarex.DialogsBase;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs {
	public partial class AddPrinterDriverDialog : Dialog {
		/// <summary>
		/// Name without extension that the OK handler uses for the target file, taken from the text
		/// box or from the selected template.
		/// </summary>
		private string _driverName;
		private List<Fensarex.StrakonDialogs.PropertiesDialog.StrakonPrinterDriver> _templates;

		public AddPrinterDriverDialog() {
			InitializeComponent();
			LayoutMainControl(_mainPanel);
			_okButton.Click += new System.EventHandler(this.HandleOkButtonClick);
		}

		public bool ShowAddPrinterDriverDialog(List<Fensarex.StrakonDialogs.PropertiesDialog.StrakonPrinterDriver> templates, out string driverName) {
			_templates = templates;
			driverName = string.Empty;
			if (ShowDialog() == DialogResult.OK) {
				driverName = _driverName;
				return true;
			} else
				return false;
		}

		/// <summary>
		/// Appends .use and counts up a suffix until no such file exists in plotrei, then returns
		/// the name without .use. For example, with A.use and A(1).use present, "A" is tried as
		/// A(1).use and then A(2).use, and "A(2)" is returned.
		/// </summary>
		private string ValidDriverName(string name) {
			String strFile;
			string Add = ".use";
			int i=0;

			name += Add;
			Strakon.GetSystemPath(false, "plotrei", "", out strFile);
			string strAbs = Path.Combine(strFile, name);

			while(File.Exists(strAbs)){
				if(i==0){
					name = name.Replace(Add,"(" + (++i) + ")" + Add);
				}
				else {
					name = name.Replace("(" + i + ")" + Add, "(" + (++i) + ")" + Add);
				}
				strAbs = Path.Combine(strFile, name);
			}
			if (name.EndsWith(Add)) {
				name = name.Substring(0, name.Length - Add.Length);
			}
			return name;
		}

		private bool DuplicateDriverNameMessage(string name) {
			string message = string.Format(AddPrinterDriverDialogStrings.DriverExists, name);

			return new NotifyDialog(AddPrinterDriverDialogStrings.Caption, new string[] { message }, NotifyButtonSet.OkCancel, false, "", false).ShowDialog() == DialogResult.OK;
		}

		private void AddPrinterDriverDialog_Load(object sender, EventArgs e) {
			BindingSource source = new BindingSource();
			source.DataSource = _templates;
			_comboBoxDriver.DataSource = source.DataSource;
			_comboBoxDriver.DisplayMember = "DisplayName";
			_comboBoxDriver.ValueMember = "Name";
			_textBoxDriverName.Text = ValidDriverName(_textBoxDriverName.Text);
			_driverName = _textBoxDriverName.Text;
		}

		private void ComboBoxDriver_SelectionChangeCommitted(object sender, EventArgs e) {
			if (_comboBoxDriver.SelectedItem != null) {
				_driverName = _comboBoxDriver.SelectedValue.ToString();
				_textBoxDriverName.Text = ValidDriverName(_driverName);
			}
		}

		private void HandleOkButtonClick(object sender, EventArgs e) {
			_driverName = ValidDriverName(_textBoxDriverName.Text);

			// A differing name means the typed name's file already exists. OK in the prompt keeps
			// the typed name and the copy overwrites that file; Cancel leaves the dialog open.
			if (_textBoxDriverName.Text != _driverName) {
				if (!DuplicateDriverNameMessage(_textBoxDriverName.Text)) {
					return;
				}
				_driverName = _textBoxDriverName.Text;
			}

			String strFile;

			Strakon.GetSystemPath(false, "plotrei", "", out strFile);

			System.IO.File.Copy(Path.Combine(strFile, _comboBoxDriver.SelectedValue.ToString() + ".drv"), Path.Combine(strFile, _driverName + @".use"), true);
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
