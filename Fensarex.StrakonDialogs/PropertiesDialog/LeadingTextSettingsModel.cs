/*
 * Builds a properties dialog with one row for each Strakon book under a single root category. Each
 * row shows the book's description. Opening a row shows Strakon's custom texts dialog for that
 * book and then reads the description again, so edits appear at once.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using Services = Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs.PropertiesDialog {
	public class LeadingTextSettingsModel : StrakonPropertiesModel {
		BookFields Books = new BookFields();
		
		public LeadingTextSettingsModel() {
			InitFields();
		}

		private void InitFields() {
			PropertiesCategory root;
			var builder = new StrakonPropertiesModelBuilder(this);
			builder.RootCategory(out root, LeadingTextSettingsStrings.Books, null);
			string[] bookNames;
			Services.Strakon.GetBookNames(out bookNames);
			// Book numbers are one-based: the name at index 0 belongs to book 1.
			for (var i = 0; i < bookNames.Length; i++) {
				Books.LeadingText = new LeadingTextField(root, bookNames[i], null, i+1);
			}
		}

		public class BookFields {
			/// <summary>
			/// Gets all books of Strakon to dynamically display
			/// the names of the books to the user
			/// </summary>
            public LeadingTextField LeadingText;

		}

		public class LeadingTextField : DialogField<string> {
			private int _bookNumber;
			
			public LeadingTextField(PropertiesCategory category, string label, string help, int bookNumber)
				: base(category, label, help)
			{
				_bookNumber = bookNumber;

				GetBookDescription();
			}

			public override void ShowDialog() {
				Services.Strakon.ShowCustomTextsDialog(_bookNumber);
				// Reads the description again, because the external dialog may have changed it.
				GetBookDescription();
			}
			
			public void GetBookDescription() {
				Value = Services.Strakon.GetBookDescription(_bookNumber);
			}
			
		}

		/// <summary>
		/// Returns false without showing anything when administration is forbidden; otherwise it
		/// returns true only for OK.
		/// </summary>
		public static bool ShowDialog() {
			if(StrakonPackages.IsAdministrationForbidden()) {
				// Administration is blocked
				// --> Show nothing
				return false;
			}
			var model = new LeadingTextSettingsModel();
			if(StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, LeadingTextSettingsStrings.Title, "LeadingTextSettings", false) == System.Windows.Forms.DialogResult.OK) {
				return true;
			}
			return false;
		}
	}
}
