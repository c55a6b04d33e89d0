/*
 * Renders the preview for the text properties dialog. The current model values are turned into a
 * picture through the Strakon service, and its location is published.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs.PropertiesDialog {
    public class TextCorrectionPreview : Preview {
        /// <summary>
        /// Blocks re-entry while a preview is being built, since setting Location can raise another
        /// update.
        /// </summary>
        private bool _creatingPreview;

        public override void Update(PropertiesModel model, PropertiesField field) {
            if (_creatingPreview) {
                return;
                }

            TextCorrectionModel textModel = model as TextCorrectionModel;

            _creatingPreview = true;
            // Location is cleared first and set again only when GetTextWmf succeeds, so a failed
            // render leaves no preview.
            Location = null;
            string location = null;

            var td = textModel.GetTextValues();
            if (Strakon.GetTextWmf(ref td, out location)) {
                Location = location;
                }

            _creatingPreview = false;
            }
        }
    }
