using System;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces;
using DialogConfiguration = Fensarex.StrakonInterfaces.DialogConfiguration;
using static Fensarex.StrakonInterfaces.Services;
using System.Xml.Serialization;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>Shows the hatch design as defined by the user in the Hatch Settings </summary>
    public class HatchPreview : Preview
    {
        /// <summary>Internal state: Ensure that we are not reentered when triggered by our drawing process</summary>
        private bool _creatingPreview = false;

        /// <summary>Constructor</summary>
        public HatchPreview ()
        {
        }
        /// <summary>Updates the preview</summary>
        /// <param name="model">The model (must be a HatchSettings model)</param>
        /// <param name="field">The field changed</param>
        public override void Update(PropertiesModel model, PropertiesField field)
        {
            // Must be assigned because it is passed by ref.
            String file = null;
            if (_creatingPreview)
                return;
            // Only to HatchSettings and for certain properties
            HatchSettingsModel hatchModel = model as HatchSettingsModel;
            // A null field means a full refresh. Colour changes count only while the hatch type is
            // Color, because other types do not show the colour.
            if ((hatchModel != null &&
                field != null &&
                (field == hatchModel.General.Type || (field == hatchModel.General.Color && hatchModel.General.Type.Value == HatchSettingsModel.HatchType.Color) || field == hatchModel.Design.Name || field == hatchModel.Hatch.Name))
                    // Type changed, color changed (in correct case), Design Name changed, Hatch Name
                || (hatchModel != null && field == null))
            {
                // Set before drawing, because generating the image can raise Update again and the
                // guard above must see it.
                _creatingPreview = true;
                // Clear first so that a failed image generation leaves no stale picture.
                this.Location = null;
                DialogConfiguration.HatchData headervalues = hatchModel.GetHatchValues();
                // The file is shown only when the call reports success.
                if (Strakon.GetHatchWmf(ref headervalues, out file))
                    this.Location = file;
                _creatingPreview = false;
            }

        }
    }
}
