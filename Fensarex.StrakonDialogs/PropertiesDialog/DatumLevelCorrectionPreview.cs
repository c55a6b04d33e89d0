/*
 * Refreshes a preview image from a datum level correction model. Update reads the model's datum
 * level values and asks Strakon for a WMF file. Location is set to the returned path only when
 * that call succeeds; otherwise it stays null.
 */
using Fensarex.Geometry;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using System.Windows.Forms;
using Fensarex.StrakonUtil;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.DialogsBase.PropertiesDialog;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class DatumLevelCorrectionPreview : Preview
    {
        bool _creatingPreview = false;

        public DatumLevelCorrectionPreview()
        {
        }

        public override void Update(PropertiesModel model, PropertiesField field)
        {
            // This guard makes a nested Update, raised while a preview is still being built,
            // return at once instead of starting a second build.
            if (_creatingPreview)
            {
                return;
            }

            DatumLevelCorrectionModel datumLevelCorrectionModel = model as DatumLevelCorrectionModel;
            _creatingPreview = true;
            
            Location = null;
            string path=null;

            DatumLevelData data = datumLevelCorrectionModel.GetDatumLevelValues();

            if (Strakon.GetDatumLevelWmf(ref data, out path))
            {
                Location = path;
            }
            _creatingPreview = false;
        }
    }
}
