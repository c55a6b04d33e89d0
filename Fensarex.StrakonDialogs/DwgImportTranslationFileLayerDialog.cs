/*
 * Lets the user map the layers of a DWG import translation file onto Strakon layers. A static
 * ShowDialog reads the file's defaults through Services.Strakon, and in one overload its layer
 * list too. FillBindingList then settles each layer's name and wraps the layer in a
 * DwgTranslationFileLayerView. After OK, GetAssignments copies the grid's edits back into those
 * same layer objects, and then the list and the default layer number are written back. Each view
 * holds a reference to its list's layer object, so edits reach that list without any copying.
 */
using System.IO;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DxfImportSetting;

namespace Fensarex.StrakonDialogs
{
    public class DwgImportTranslationFileLayerDialog : ImportTranslationFileLayerDialog
    {
        protected override string ImportLayerColumnName { get { return ImportTranslationFileStrings.AcadLayerName; } }

        private const int _acadLayerColumnIndex = 0;
        private const int _importColumnIndex = 1;
        private const int _strakonLayerNumberColumnIndex = 2;
        private const int _layerSelectDialogColumnIndex = 3;
        private const int _strakonLayerNameColumnIndex = 4;

        public DwgImportTranslationFileLayerDialog(string dtaFilePath, int defaultValue)
        {
            Text = ImportTranslationFileStrings.LayerSettings + " - " + Path.GetFileName(dtaFilePath);
            _bindingList = new SortableBindingList<DwgTranslationFileLayerView>();
            _defaultStrakonLayerNum = defaultValue;
        }

        /// <summary>
        /// Rebuilds the rows from scratch. A layer number found in the layer list takes that list's
        /// name. One found in the new-layer list takes its name there and is flagged new. Any other
        /// number is appended to _newLayers under the text from the file and is flagged new.
        /// LayerText is written into the model before the view is built, because the view's
        /// constructor reads it. These writes stay in the list objects even if the dialog is then
        /// cancelled.
        /// </summary>
        private void FillBindingList(ImportTranslationFileLayersList layerList)
        {
            _bindingList.Clear();
            foreach (ImportTranslationFileLayer layerData in layerList.Data)
            {
                string layerName = string.Empty;
                bool bNewLayer = false;
                if (LayerNumberInLayerList(layerData.LayerNumber, out layerName))
                {
                    layerData.LayerText = layerName;
                }
                else if (LayerNumberInNewLayerList(layerData.LayerNumber, out layerName))
                {
                    layerData.LayerText = layerName;
                    bNewLayer = true;
                }
                else
                {
                    _newLayers.Add(new Fensarex.StrakonInterfaces.DrawingData.Layer()
                    {
                        Number = layerData.LayerNumber,
                        Text = layerData.LayerText
                    });
                    bNewLayer = true;
                }
                _bindingList.Add(new DwgTranslationFileLayerView(layerData)
                {
                    NewLayer = bNewLayer
                });
            }
        }

        /// <summary>
        /// Must run before the list is saved, because only this copy puts the view's edits into the
        /// layer objects that get written.
        /// </summary>
        private void GetAssignments()
        {
            foreach (DwgTranslationFileLayerView layerView in _bindingList)
            {
                layerView.FromViewToModel();
            }
        }

        /// <summary>
        /// Loads both the defaults and the layer list from the file, so on OK both are written
        /// back.
        /// </summary>
        public static bool ShowDialog(string dtaFilePath)
        {
            ImportTranslationFileLayersList layerList = new ImportTranslationFileLayersList();
            TranslationFileDefaults defaults = new TranslationFileDefaults();
            Services.Strakon.GetDwgImportTranslationFileDefaults(dtaFilePath, ref defaults);
            Services.Strakon.GetDwgImportTranslationFileLayersList(dtaFilePath, ref layerList);

            DwgImportTranslationFileLayerDialog dialog = new DwgImportTranslationFileLayerDialog(
                dtaFilePath, defaults.LayerNumber);
            dialog.FillBindingList(layerList);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                dialog.GetAssignments();
                Services.Strakon.SetDwgImportTranslationFileLayersList(dtaFilePath, ref layerList);
                // The default layer number is read from the dialog after it has closed.
                defaults.LayerNumber = dialog._defaultStrakonLayerNum;
                Services.Strakon.SetDwgImportTranslationFileDefaults(dtaFilePath, ref defaults);
            }
            return true;
        }

        /// <summary>
        /// Works on a list the caller already holds. On OK the edits land in that list's objects,
        /// but only the defaults are saved to the file here.
        /// </summary>
        public static bool ShowDialog(string dtaFilePath, ImportTranslationFileLayersList layerList)
        {
            TranslationFileDefaults defaults = new TranslationFileDefaults();
            Services.Strakon.GetDwgImportTranslationFileDefaults(dtaFilePath, ref defaults);
            DwgImportTranslationFileLayerDialog dialog = new DwgImportTranslationFileLayerDialog(
                dtaFilePath, defaults.LayerNumber);
            dialog.FillBindingList(layerList);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                dialog.GetAssignments();
                defaults.LayerNumber = dialog._defaultStrakonLayerNum;
                Services.Strakon.SetDwgImportTranslationFileDefaults(dtaFilePath, ref defaults);
            }
            return true;
        }

        /// <summary>
        /// Grid row for one layer. It keeps a reference to its ImportTranslationFileLayer and
        /// copies values between that model and the view fields in either direction.
        /// </summary>
        public class DwgTranslationFileLayerView : ImportTranslationFileLayerView
        {
            private ImportTranslationFileLayer _data;
            public ImportTranslationFileLayer Data { get { return _data; } }
            public DwgTranslationFileLayerView(ImportTranslationFileLayer data)
            {
                _data = data;
                FromModelToView();
            }

            /// <summary>
            /// Writes back the import flag, the layer number and the layer name; the AutoCAD layer
            /// name is shown but never copied back. Does nothing when the view was built with null.
            /// </summary>
            public void FromViewToModel()
            {
                if (_data == null)
                    return;
                _data.Import = _import;
                _data.LayerNumber = _assignedStrakonLayerNumber;
                _data.LayerText = _assignedStrakonLayerName;
            }

            public void FromModelToView()
            {
                if (_data == null)
                    return;
                _importLayerName = _data.AutoCadLayer;
                _import = _data.Import;
                _assignedStrakonLayerNumber = _data.LayerNumber;
                _assignedStrakonLayerName = _data.LayerText;
            }
        }
    }
}
