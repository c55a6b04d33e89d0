/*
 * Builds the element preview for a properties dialog. Strakon renders the model's element values
 * to a WMF file, and the preview's Location is set to that file, or left null when rendering
 * fails.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using Services = Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs.PropertiesDialog {
	public class ElementPreview : Preview {
		private bool _creatingPreview;

		public ElementPreview() {
			return;
		}

		public override void Update(PropertiesModel model, PropertiesField field) {
			// Skips calls that arrive while a preview is still being built.
			if (_creatingPreview) {
				return;
			}
			var dataCorrectionModel = model as ElementDataCorrectionModel;
			_creatingPreview = true;
			base.Location = null;
			string filename = null;
			var elementData = dataCorrectionModel.GetElementValues();
			if (Services.Strakon.GetElementWmf(ref elementData, out filename)) {
				base.Location = filename;

			}
			_creatingPreview = false;
		}

	}
}
