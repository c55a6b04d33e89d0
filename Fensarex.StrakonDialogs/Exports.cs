/*
 * Connects a host application to a large set of Windows Forms dialogs through public static
 * methods. Most of them build one dialog or model, show it modally and copy its result back into
 * ref or out parameters. Values are converted at this boundary: integer flags become enums, arrays
 * become lists and back, BGR integers become colors, doubles become floats, and 1-based host
 * indexes become 0-based dialog indexes. Two static fields keep a non-modal window alive between
 * calls, one for the progressive report and one for drawing statistics. Each window is opened by a
 * begin call, fed by later calls that do nothing while the field is null, and dropped by a finish
 * call. Initialize registers the host object and the service brokers, and SetupDummyServices is
 * used instead of it for test runs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.DialogsBase.DataHandling;
using Fensarex.DialogsBase.Test;
using Fensarex.Editor;
using Fensarex.Geometry;
using Fensarex.Imagery;
using Fensarex.StrakonDialogs.Admin;
using Fensarex.StrakonDialogs.Controls;
using Fensarex.StrakonDialogs.DataHandling;
using Fensarex.StrakonDialogs.DkDrawApiImpl;
using Fensarex.StrakonDialogs.DkEdApiImpl;
using Fensarex.StrakonDialogs.PropertiesDialog;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.ColorManagement;
using Fensarex.StrakonInterfaces.Commands;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.StrakonInterfaces.DxfExportSetting;
using Fensarex.StrakonInterfaces.DxfImportSetting;
using Fensarex.StrakonInterfaces.MeshLayingLayout;
using Fensarex.StrakonInterfaces.MeshSetting;
using Fensarex.StrakonInterfaces.Mesh;
using Fensarex.StrakonInterfaces.ReinforcementData;
using Fensarex.StrakonInterfaces.SteelBarSetting;
using Fensarex.StrakonInterfaces.TextManagement;
using Fensarex.StrakonInterfaces.UKorbSetting;
using Fensarex.StrakonUtil;
using Fensarex.StrakonUtil.Settings;
using Fensarex.StrakonDialogs.PxmlWeb;
using Fensarex.StrakonInterfaces.BcfData;
using Fensarex.StrakonInterfaces.CuttingLineData;
using NAAttributes = Fensarex.StrakonInterfaces.MeshSetting.NAAttributes;
using TextData = Fensarex.StrakonInterfaces.DrawingData.TextData;

namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// Static entry points the host calls to open dialogs. Parameters and results are plain values,
    /// arrays or host data types. Lists and enums are converted at this boundary.
    /// </summary>
    public class Exports
    {
        /// <summary>
        /// The single report window driven by the ShowReportUpdateDialog, UpdateReportDialog,
        /// AddTextToReportDialog and FinishReportDialog calls. Only one exists at a time, and it is
        /// null when none is open.
        /// </summary>
        static ReportDialog _dlgActive = null;
        /// <summary>
        /// The single drawing statistics window, driven by the Begin, Add and End calls. It is null
        /// when none is open.
        /// </summary>
        static DrawingStatistics _dlgAct = null;

        /// <summary>
        /// Registers the host application and the service brokers, and must run before any other
        /// entry point. The host application instance is assigned first, ahead of the other
        /// initializers.
        /// </summary>
        public static void Initialize()
        {
            StrakonHostApplication hostApplication = new StrakonHostApplication();
            HostApplication.Instance = hostApplication;
            // The initializers run one after another as plain static calls with no return value. A
            // failure can only show up as an exception, and an exception here would stop every
            // initializer after it from running.
            StrakonLinetypeImages.Initialize();   
            PdfMappingBroker.Initialize();
            Controls.RtfEditorBroker.Initialize();
            PropertiesDialog.StrakonUnitValueAccessor.Initialize();
            PropertiesDialogProfile.Initialize();
            // SetupDummyServices shares only the five initializers above with this method. The six
            // registrations from EditorDialogs onward happen only here, and the host application
            // instance is also set only here.
            EditorDialogs.Initialize();
            ZipLoggerWrapper.Initialize();
            ImageServiceImpl.Initialize();
            DialogServicesImpl.Initialize();
            DataGridViewModelBuilder.Initialize();
            DataGridDialog.Initialize();
        }
        public static void ShowSaveSetDialog()
        {
            // A direct pass-through with no arguments and no result. ShowTestDialog routes to this
            // same call.
            SaveSetDialog.ShowSaveSetDialog();
        }

        /// <summary>
        /// Lets the user pick a set file, asks for confirmation, then opens the dialog that applies
        /// changes from that set. It returns true only if all three steps go through, and false at
        /// once when administration is forbidden.
        /// </summary>
        public static bool ShowOpenSetDialog()
        {
            // This check comes before the system path lookup, so a forbidden package never reads
            // the path or opens a file dialog.
            if (StrakonPackages.IsAdministrationForbidden()) return false;
            string fileDir;
            string fileName = string.Empty;
            // fileDir is filled through the out parameter and then becomes the starting folder of
            // the file dialog. Because the dialog takes it by ref, it may change to wherever the
            // user browses.
            Services.Strakon.GetSystemPath(false, "vorein.000", string.Empty, out fileDir);
            string completeSetFileName = Path.Combine(Config.StrakonDirectory, fileDir);
            // The filter string holds a single entry, so EnumFilterIndex.Set, which is 1, selects
            // it. After a successful pick, the code treats fileDir and fileName as the chosen
            // folder and name.
            if (FileDialogUtils.ShowOpenFileDialog(SaveSetChangesDialogStrings.OpenSet, ref fileDir, ref fileName, "Set-Files (*.set)|*.set", (int)EnumFilterIndex.Set))
            {
                // From here on fileDir holds the full path of the chosen set file, not just its
                // folder.
                fileDir = Path.Combine(fileDir, fileName);

                // The two notification strings are passed together as the message array of one
                // hint box that has OK and Cancel buttons.
                string[] noSetMessage =
                {
                    SaveSetChangesDialogStrings.OpenSetOkClickNotifiation1,
                    SaveSetChangesDialogStrings.OpenSetOkClickNotifiation2
                };

                // Only Ok continues. Cancel, or any other result, falls through to the false
                // return below, so no set file is applied.
                if (NotifyDialog.ShowMessage(Fensarex.StrakonDialogs.Strings.MessageBox_Hint, noSetMessage, NotifyButtonSet.Ok_Cancel) == NotifyDialogResult.Ok)
                {
                    // The apply dialog gets the full path built above, and its bool decides the
                    // method's result. A false from it also ends in the false return below.
                    if (SaveSetChangesDialog.ShowSaveChangesFromSetFileDialog(fileDir))
                    {
                        return true;
                    }
                }
                return false;
            }

            return false;
        }

        /// <summary>
        /// The drawing data and graphic objects are always handed back to the caller, whatever way
        /// the dialog was closed. The return value is the dialog's ReturnEvent as an integer.
        /// </summary>
        public static int ShowDrawingDataDialog(DataDlgConfig dlgconfig, ref Data data, ref Grafic grafic, DataList datalist, ref Settings settings, string workingdir)
        {
            // The dialog gets the caller's current objects. Afterwards the ref parameters are
            // replaced with whatever the dialog's DrawingData and DrawingGrafic properties return,
            // so the caller should not keep its old references.
            DrawingDataDlg dlg = new DrawingDataDlg(dlgconfig, data, grafic, datalist, settings, workingdir);

            // The result of ShowDialog is not looked at. The outcome travels through the dialog's
            // ReturnEvent property instead.
            dlg.ShowDialog();
            data = dlg.DrawingData;
            grafic = dlg.DrawingGrafic;

            // The enum is cast to int for the host, so the numeric values of ReturnEvent are the
            // contract between this method and its caller.
            return (int)dlg.ReturnEvent;
        }

        /// <summary>
        /// The caller gets listModel.Result. The value returned by the activator is not passed on.
        /// </summary>
        public static int ShowDrawingAdminDialog(int workingMode, int titleId, bool batchSelect, bool singleSelect, bool pureChoice, bool pathChangeAllowed, ref DrawingList drawings, double versionNr)
        {
            // The flags from the call are copied into the config, and Result starts at 0. If the
            // activator leaves Result alone, the caller gets 0.
            var listModel = new Admin.DrawingAdminConfig()
            {
                TitleId = titleId,
                BatchSelect = batchSelect,
                SingleSelect = singleSelect,
                PureChoice = pureChoice,
                PathChangeAllowed = pathChangeAllowed,
                Result = 0,
                WorkingMode = workingMode
            };

            // The process working directory is saved here and restored after the dialog, so a
            // folder change made while browsing does not leak into the host.
            string storeDirectory = System.IO.Directory.GetCurrentDirectory();

            // Only a pure-choice call sets the pure-choice option flag. Every other combination
            // passes the neutral flag.
            var optFlags = pureChoice ? (int)EnumOptFlags.SelAdmPureChoice : (int)EnumOptFlags.NothingSpecial;

            // drawings is passed on by ref, so the activator can change or replace the caller's
            // drawing list. versionNr and the option flags go in by value.
            var ret = AdminModelActivator.ActivateDrawingAdminModelAndShowDialog(listModel, optFlags, versionNr, ref drawings);

            // The directory is restored after the activator returns and before Result is read, so
            // the host's working directory is the same as it was at entry.
            System.IO.Directory.SetCurrentDirectory(storeDirectory);
            return listModel.Result;
        }

        /// <summary>
        /// rtn is 0 when the polygon administration reports OK and 1 for any other result.
        /// </summary>
        public static void ShowPolygonAdminDialog(out int rtn)
        {

            rtn = 1;
            // The activator returns a plain int, so it is compared with AdminRet_OK cast to int.
            // Any other code, whatever its meaning, is folded into 1.
            rtn = AdminModelActivator.ActivatePolygonAdminModelDialog() != (int)AdminResult.AdminRet_OK ? 1 : 0;
            return;
        }

        public static bool ShowTexturesAdminDialog()
        {
            // index starts at -1 and goes to the activator by ref. Only whether the result equals
            // AdminRet_OK reaches the caller, and the index does not.
            int index = -1;
            return AdminModelActivator.ActivateTexturesAdminModelAndShowDialog((int)EnumOptFlags.NothingSpecial, ref index) == (int)AdminResult.AdminRet_OK;
        }

        /// <summary>
        /// Same 0/1 convention as the polygon administration: 0 means OK, 1 means anything else.
        /// </summary>
        public static void ShowLayerAdminDialogCustom(int mode, int index, out int rtn)
        {
            rtn = 1;

            // mode and index are handed to the activator unchanged, together with an empty string.
            // The 0/1 folding is the same as in ShowPolygonAdminDialog.
            rtn = AdminModelActivator.ActivateLayerAdminModelDialog(mode, index, "") != (int)AdminResult.AdminRet_OK ? 1 : 0;
            return;
        }

        /// <summary>
        /// specifics comes in as integers and only the value 1 counts as true. Only layerNumbers is
        /// written back, and only on OK. Both arrays must be non-null.
        /// </summary>
        public static bool ShowElementAssignmentDialog(ref int[] layerNumbers, ref int[] specifics)
        {
            // The layer numbers are copied into a list because the dialog takes a ref List. The
            // caller's array stays untouched until the dialog reports OK.
            var layerNumberList = layerNumbers.ToList();
            var specificList = new List<bool>();
            // Each integer maps to one bool at the same position. For example {1, 0, 2} becomes
            // {true, false, false}, because only an exact 1 counts as true.
            for (int i = 0; i < specifics.Length; i++)
            {
                specificList.Add(specifics[i] == 1);
            }
            // Any result other than DialogResult.OK, such as Cancel, returns false and leaves both
            // caller arrays as they were.
            if (ElementsAssignmentDialog.ShowElementAssignmentDialog(ref layerNumberList, ref specificList) == DialogResult.OK)
            {
                layerNumbers = layerNumberList.ToArray();
                return true;
            }
            return false;
        }

        public static bool ShowLayerAssignmentForExternalFileImportDialog(LayerList layers, LayerList assignedLayers, ref int mode)
        {
            // This overload leaves out the translation file path and the element type. The macro
            // import variant below supplies both to the same dialog.
            return ExternalFilesImportTranslationLayerDialog.ShowDialog(layers, assignedLayers, ref mode);
        }

        public static bool ShowLayerAssignmentForMacroImportDialog(LayerList layers, LayerList assignedLayers, ref int mode, ref string translationFilePath, int eltype)
        {
            // translationFilePath and mode come back by ref, so the dialog can change both. eltype
            // is passed in by value.
            return ExternalFilesImportTranslationLayerDialog.ShowDialog(layers, assignedLayers, ref mode, ref translationFilePath, eltype);
        }

        public static bool ShowLayerTemplateAdminDialog()
        {
            return LayerTemplatesAdminModel.ShowDialog();
        }

        public static int ShowWindowFillDrawingDialog(out int fillStatus, string[] drawings)
        {
            // fillStatus is an out parameter of the dialog, so it is assigned on every normal
            // return, whatever the dialog's int result is.
            return WindowFillDrawingDialog.ShowWindowFillDrawingDialog(out fillStatus, drawings);
        }

        public static bool ExportDrawingAdministrationToExcel(string fileName)
        {
            // The drawing administration is written to the named file without showing any dialog.
            // The bool comes straight from the model.
            return DrawingAdminModel.ExportToExcelWithoutDlg(fileName);
        }

        #region Concrete Data
        /// <summary>
        /// If no services are registered, test services are set up first, so the settings lookup
        /// below has something to read from.
        /// </summary>
        public static bool ShowConcreteClassDialog(ConcreteClassDialogConfig config)
        {
            int opt = 0;
            if (Services.Strakon == null) BaseFixture.SetupServices();
            // The setting is read by its section and key names exactly as written. The integer
            // returned by GetInt is passed to the dialog as its second argument.
            int retVal = Services.Settings.GetInt("BEWEHRUNG", "BERECHNUNGSGRUNDLAGE", out opt);
            // A new dialog is built on each call, and only DialogResult.OK counts as success.
            return new ConcreteClassDialog(config, retVal).ShowDialog() == DialogResult.OK;
        }

        /// <summary>
        /// The three values are written back only when the dialog is confirmed. On cancel the
        /// caller keeps its input unchanged.
        /// </summary>
        public static bool ShowReinforceCorrosionDialog(ref int xcValue, ref int xdValue, ref int xsValue,
            int calculationBase)
        {
            // The three ints are wrapped in a config object. The shared overload below writes that
            // config's properties on OK, and the copy back to the ref parameters reads those
            // properties.
            var config =
                new ReinforceCorrosionDialogConfig(new ReinforceCorrosionConfig(xcValue, xdValue, xsValue));
            if (ShowReinforceCorrosionDialog(config, calculationBase))
            {
                xcValue = config.XCValue;
                xdValue = config.XDValue;
                xsValue = config.XSValue;
                return true;
            }

            return false;
        }

        public static bool ShowReinforceCorrosionDialog(ReinforceCorrosionDialogConfig config, int calculationBase)
        {
            // The same ExpositionClassDialog type serves both the corrosion and the strain
            // configs. What differs is the number of result slots read afterwards: three here and
            // four for strain.
            var dlg = new ExpositionClassDialog(config, calculationBase);

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Result slots 1, 2 and 3 map to XC, XD and XS in that order.
                config.XCValue = dlg.GetResult(1);
                config.XDValue = dlg.GetResult(2);
                config.XSValue = dlg.GetResult(3);
                return true;
            }

            return false;
        }

        /// <summary>
        /// The four values are written back only on OK. Otherwise the caller's input is left as it
        /// was.
        /// </summary>
        public static bool ShowConcreteStrainDialog(ref int xfValue, ref int xaValue, ref int xmValue,
            ref int wValue, int calculationBase)
        {
            // This works like the corrosion wrapper above, with four values instead of three and
            // the strain config types in place of the corrosion ones.
            var config =
                new ConcreteStrainDialogConfig(new ConcreteStrainConfig(xfValue, xaValue, xmValue, wValue));

            if (ShowConcreteStrainDialog(config, calculationBase))
            {
                xfValue = config.XFValue;
                xaValue = config.XAValue;
                xmValue = config.XMValue;
                wValue = config.WValue;
                return true;
            }

            return false;
        }

        public static bool ShowConcreteStrainDialog(ConcreteStrainDialogConfig config, int calculationBase)
        {
            // The dialog is built from the strain config. A result other than OK leaves the
            // config's four properties as the dialog received them.
            var dlg = new ExpositionClassDialog(config, calculationBase);

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Result slots 1 to 4 map to XF, XA, XM and W in that order.
                config.XFValue = dlg.GetResult(1);
                config.XAValue = dlg.GetResult(2);
                config.XMValue = dlg.GetResult(3);
                config.WValue = dlg.GetResult(4);
                return true;
            }

            return false;
        }

        #endregion

        /// <summary>
        /// Returns false without showing anything when administration is forbidden. The steel grade
        /// index and the directory are updated only on OK.
        /// </summary>
        public static bool ShowRebarAdminDialog(string currentStbFile, ref string stbFileDirectory,
            ref int steelGradeIndex)
        {
            if (StrakonPackages.IsAdministrationForbidden()) return false;

            // need to use '.' as decimal seperator
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

            // The working directory is restored after the dialog, as in the drawing
            // administration.
            var storeDirectory = System.IO.Directory.GetCurrentDirectory();
            // The dialog starts from the current file, the current grade index and the current
            // directory.
            RebarAdminDialog dlg = new RebarAdminDialog(currentStbFile, steelGradeIndex, stbFileDirectory);
            // The result is kept in diaRes so that the working directory can be restored before
            // the result is checked.
            var diaRes = dlg.ShowDialog();
            System.IO.Directory.SetCurrentDirectory(storeDirectory);
            if (diaRes == DialogResult.OK)
            {
                steelGradeIndex = dlg.SteelGradeIndex;
                stbFileDirectory = dlg.StbFileDirectory;
            }

            // The dialog's DialogResult property holds the same value that ShowDialog returned
            // above, so this matches the diaRes check.
            return dlg.DialogResult == DialogResult.OK;
        }

        public static string ShowMeshAdminDialog(string currentDataDirectoryName, int registerIndex)
        {
            MeshAdminDialog dlg = new MeshAdminDialog();
            // The mesh dialog returns a string directly, and that string goes back to the host
            // unchanged.
            return dlg.ShowMeshDialog(currentDataDirectoryName, registerIndex);
        }
      
        public static void ShowRebarSettingsDialogNew()
        {
            // Neither parameters nor a result cross the boundary. The model handles whatever it
            // shows.
            RebarSettingsModel.ShowDialog();
        }

        public static void ShowMeshSettingsDialogNew()
        {
            MeshSettingsModel.ShowDialog();
        }

        public static void ShowMeshInputModeDialog(string[] modnamen, ref int[] modwert)
        {
            // Only modwert is passed by ref, so only that array can be replaced for the caller.
            // modnamen goes in as a plain reference.
            MeshInputMode.ShowDialog(modnamen, ref modwert);
        }

        public static void ShowRebarInputModeDialog(string[] modnamen, ref int[] modwert)
        {
            // The rebar variant works like the mesh input mode call: the names go in and the
            // values come back by ref.
            RebarInputMode.ShowDialog(modnamen, ref modwert);
        }

        #region File Dialogs

        public static bool ShowOpenFileDialog(string title, ref string path, ref string filename, string filter,
            int filterIndex)
        {
            // A thin pass-through. The path and the file name come back through the two ref
            // parameters.
            return FileDialogUtils.ShowOpenFileDialog(title, ref path, ref filename, filter, filterIndex);
        }

        public static bool ShowOpenFilesDialog(string title, ref string path, ref string[] filenames, string filter,
            int filterIndex)
        {
            // path is passed on by value here, unlike the single-file variant, so the folder the
            // user browsed to does not come back. Only filenames returns.
            return FileDialogUtils.ShowOpenFilesDialog(title, path, ref filenames, filter, filterIndex);
        }

        public static bool ShowSaveFileDialog(string filter, ref string filePath, bool overwritePrompt)
        {
            // The overwrite flag is passed on as given, and the chosen path comes back by ref.
            return FileDialogUtils.ShowSaveFileDialog(filter, ref filePath, overwritePrompt);
        }

        public static bool ShowSaveFileDialogWithFilterIndex(string filter, ref int filterIndex, ref string filePath,
            bool overwritePrompt)
        {
            // This overload also takes filterIndex by ref, so the caller learns which filter entry
            // was active when the dialog closed.
            return FileDialogUtils.ShowSaveFileDialog(filter, ref filterIndex, ref filePath, overwritePrompt);
        }

        #endregion

        #region One Request

        /// <summary>
        /// The caption and the question are joined into one prompt, for example "Layer : Name?".
        /// The return value is the text the user entered, starting from an empty default.
        /// </summary>
        public static string ShowRequestDlg(string caption, string dlgId, string question, string answer)
        {
            string ret = "";
            // The dialog writes the entered text into ret by ref, and ret started empty, so an
            // unchanged dialog gives an empty string.
            OneRequest.ShowOneRequestDialog(dlgId, caption + " : " + question, "", null, ref ret, false);
            return ret;
        }

        public static bool ShowOneRequestDialog(string dlgId, string question, ref string answer)
        {
            // Unlike ShowRequestDlg, the caller's answer goes in by ref. Its current value reaches
            // the dialog, and the edited value comes back.
            return OneRequest.ShowOneRequestDialog(dlgId, question, "", null, ref answer, false);
        }

        #endregion

        #region NotifyDialog

        public static void ShowNotifyWait(string caption, string[] message, bool cancelCallback)
        {
            // The wait window is used as a sequence of calls: ShowNotifyWait, any number of
            // UpdateNotifyWait, then CloseNotifyWait. NotifyDialog keeps the window between them,
            // so this class holds no reference.
            NotifyDialog.ShowNotifyWait(caption, message, cancelCallback);
        }

        public static void UpdateNotifyWait(string caption, string[] message)
        {
            // Caption and message lines replace the current wait content. This call forwards only
            // and checks nothing.
            NotifyDialog.UpdateNotifyWait(caption, message);
        }

        public static void CloseNotifyWait()
        {
            // Ends the sequence opened by ShowNotifyWait.
            NotifyDialog.CloseNotifyWait();
        }

        /// <summary>
        /// buttonSet is cast straight to NotifyButtonSet, so it must hold one of that enum's
        /// values. infoChecked is both the initial checkbox state and the state returned.
        /// </summary>
        public static int ShowNotify(string caption, string[] message, int buttonSet, bool withInfoCheckbox,
            string infoText, ref bool infoChecked)
        {
            // The last constructor argument is false here, while ShowCopyConflictDialog passes
            // true in the same position.
            var dlg = new NotifyDialog(caption, message, (NotifyButtonSet)buttonSet, withInfoCheckbox, infoText,
                infoChecked, false);
            return dlg.ShowNotifyDialogStrakon(ref infoChecked);
        }

        public static int ShowNotifyMyButtons(string caption, string[] messages, string[] buttonTexts,
            int countButtonInRow, int acceptButton, int cancelButton, bool withInfoCheckbox, string infoText,
            ref bool infoChecked)
        {
            // A null fills the last parameter of the shared NotifyDialog method. The two-checkbox
            // variant below passes its second checkbox values before that null.
            return NotifyDialog.ShowNotifyMyButtons(caption, messages, buttonTexts, countButtonInRow, acceptButton,
                cancelButton, withInfoCheckbox, infoText, ref infoChecked, null);
        }

        public static int ShowNotifyMyButtons2(string caption, string[] messages, string[] buttonTexts,
            int countButtonInRow, int acceptButton, int cancelButton, bool withInfoCheckbox, string infoText,
            ref bool infoChecked, bool withInfoCheckbox2, string infoText2, ref bool infoChecked2)
        {
            // The second checkbox has its own text and its own ref state, which is returned
            // separately from the first checkbox's state.
            return NotifyDialog.ShowNotifyMyButtons(caption, messages, buttonTexts, countButtonInRow, acceptButton,
                cancelButton, withInfoCheckbox, infoText, ref infoChecked, withInfoCheckbox2, infoText2,
                ref infoChecked2, null);
        }
        #endregion

        #region Cost estimation

        /// <summary>
        /// Spacers have no bending cost, so their third component is always 0.
        /// </summary>
        public static bool ShowCostEstimateDialog(double steelbarsSteel, double steelbarsInstallation,
            double steelbarsBending, double matsSteel, double matsInstallation, double matsBending, double spacerSteel, double spacerInstallation)
        {
            // Each cost group is one SteelCostEstimation of steel, installation and bending, in
            // that order. The data object takes bars, mats and spacers in that order.
            CostEstimateData data = new CostEstimateData(
                new SteelCostEstimation(steelbarsSteel, steelbarsInstallation, steelbarsBending),
                new SteelCostEstimation(matsSteel, matsInstallation, matsBending),
                new SteelCostEstimation(spacerSteel, spacerInstallation, 0));

            // A fresh dialog is shown, and only OK counts as success.
            return new CostEstimateDialog(data).ShowDialog() == DialogResult.OK;
        }

        /// <summary>
        /// Adds a top button that opens the named administration read-only, so the conflict can be
        /// inspected without closing the dialog. The return value is the index reported by the
        /// dialog for the pressed button.
        /// </summary>
        public static int ShowCopyConflictDialog(string caption, string[] messages, string[] buttonTexts, int countButtonInRow, int acceptButton, int cancelButton, bool withInfoCheckbox, string infoText, bool infoChecked, string adm)
        {

            // The constructor's last argument is true here, where ShowNotify passes false.
            NotifyDialog dlg = new NotifyDialog(caption, messages, buttonTexts, countButtonInRow, acceptButton, cancelButton, withInfoCheckbox, infoText, infoChecked,true);

            // The top button gets a fixed label string and the session menu icon.
            dlg.SetButtonOnTop("laber", IconId20X20.SessionMenu);
            // The anonymous handler captures adm, so every press of the top button asks the host
            // to open that same administration read-only. The dialog stays open while this
            // happens.
            dlg.NotifyDialogTopButtonPressed += delegate (object sender, EventArgs e)
            {
                Services.Strakon.ShowAdministrationReadOnly(adm);
            };

            // infoChecked is a value parameter of this method, so the checkbox state written back
            // by the dialog stays local and does not reach the caller.
            return dlg.ShowNotifyDialogMyButtons(ref infoChecked);
        }

        public static bool ShowCostEstimateDialog(SteelCostEstimation steelbars, SteelCostEstimation mats, SteelCostEstimation spacer)
        {
            // The three ready-made estimations are combined in the order bars, mats, spacers.
            CostEstimateData data = new CostEstimateData(steelbars, mats, spacer);
            return new CostEstimateDialog(data).ShowDialog() == DialogResult.OK;
        }

        public static bool ShowCostEstimateDialog(CostEstimateData data)
        {
            // Takes an already assembled data object and shows it as it is.
            return new CostEstimateDialog(data).ShowDialog() == DialogResult.OK;
        }
        #endregion

        #region AdditionalActionbar
        public static void ShowAdditionalActionBar()
        {
            // The action bar calls forward to static members of AdditionalActionBar, so all state
            // between show, status and close is held there.
            AdditionalActionBar.ShowAdditionalActionBar();
        }

        public static void SetStatusAdditionalActionBar(bool fromFile, bool intoFile, bool fromPos)
        {
            // The three status flags are passed on in the order given.
            AdditionalActionBar.SetStatus(fromFile, intoFile, fromPos);
        }

        public static void CloseAdditionalActionBar()
        {
            AdditionalActionBar.CloseAdditionalActionbar();
        }

        #endregion
        
        #region Joint reinforcement

        public static bool ShowJointReinforcementModelDialog(string meshAdminPath)
        {
            // The mesh administration path is handed on, and the model's bool is returned.
            return JointReinforcementModel.ShowDialog(meshAdminPath);
        }


        #endregion

        #region Report Dialog

        public static void ShowReportDialog(ref string text)
        {
            // A new report window titled Report shows one text. Both flags are false here, while
            // ShowReportUpdateDialog passes true, true, false to its factory.
            ReportDialog dlg = new ReportDialog("Report", false, false);
            dlg.ShowReportDialog(ref text);
        }
        public static void ShowTextsInReportDialog(string title, string[] texts)
        {
            // Each call makes its own window, so this path never touches the shared _dlgActive
            // field.
            ReportDialog dlg = new ReportDialog(title, false, false);
            dlg.ShowReportDialog(texts);
        }

        public static int ShowReportDialogWithMessage(string dlgId, string[] texts, string messageText, int buttons)
        {
            // Forwards to EditorDialogs, which Initialize registers. buttons is passed on as a
            // plain int.
            return EditorDialogs.InternalShowReportDialogWithMessage(dlgId, texts, messageText, buttons);
        }

        /// <summary>
        /// Opens the progressive report only when none is open. A second call while one is active
        /// is ignored, and the existing window keeps its text.
        /// </summary>
        public static void ShowReportUpdateDialog(ref string text)
        {
            if (_dlgActive == null)
            {
                // The factory returns the window it opened. Storing it lets the later update, add,
                // progress and finish calls reach the same window.
                _dlgActive = ReportDialog.ShowReportUpdateDialog(ref text, true, true, false);
            }
        }

        /// <summary>
        /// Calls below do nothing when no report window is open, so the host may call them
        /// unconditionally.
        /// </summary>
        public static void UpdateReportDialog(ref string text)
        {
            if (_dlgActive != null)
            {
                // text is a ref parameter here, but only its value is passed on, so this call
                // never changes the caller's string.
                ReportDialog.UpdateReportDialog(_dlgActive, text);
            }
        }

        public static void AddTextToReportDialog(string text)
        {
            if (_dlgActive != null)
            {
                // The text is handed to the open window as it is.
                ReportDialog.AddTextToReportDialog(_dlgActive, text);
            }
        }

        public static void UpdateProgressReportDialog(int percent)
        {
            if (_dlgActive != null)
            {
                // percent is forwarded unchanged. No range check is made here.
                ReportDialog.UpdateProgressReportDialog(_dlgActive, percent);
            }
        }

        /// <summary>
        /// The reference is cleared even if the finish call did not clear it. A later
        /// ShowReportUpdateDialog can then open a fresh window.
        /// </summary>
        public static void FinishReportDialog()
        {
            if (_dlgActive != null)
            {
                // The finish call takes the field by ref, so it can clear or replace it itself
                // before the line below clears it in any case.
                ReportDialog.FinishReportDialog(ref _dlgActive);
            }
            _dlgActive = null;
        }

        #endregion

        public static bool ShowDesignMeshCreateDialog(string currentDirectoryName, ref DesignMeshDefinition definition, ref DesignMeshBars meshBars, double coordFactor)
        {

              // definition and meshBars are ref parameters here but are passed to the dialog by
              // value. The dialog cannot replace the caller's references, so only changes inside
              // those objects can reach the caller.
              DesignMeshCreateDialog dlg = new DesignMeshCreateDialog();
            return dlg.ShowDesignMeshCreateDialog(currentDirectoryName, definition, meshBars, coordFactor);
        }

        /// <summary>
        /// The extended line data is copied into a list for the dialog and then replaced by a new
        /// list built from the dialog's result. This happens whether or not OK was pressed.
        /// </summary>
        public static bool ShowLineTypeDataDialog(ref int preselLineType, int[] noOfParameters,
            ref double[] p1, ref double[] p2, ref double[] p3,
            ref LinetypeWithTextDataList extData)
        {
            var linetypeDataDialog = new LinetypeDataDialog();
            // The items are copied into an IList so the dialog can work on its own list and
            // replace it by ref.
            IList<LinetypeWithTextData> extDataList = extData.Items.ToList();
            // p1, p2 and p3 go through by ref, so the dialog can replace the caller's arrays.
            // noOfParameters goes by value, and preselLineType comes back by ref.
            var okPressed = linetypeDataDialog.ShowLineTypeDataDialog(ref preselLineType, noOfParameters, ref p1, ref p2,
                ref p3, ref extDataList);
            extData.Items = new List<LinetypeWithTextData>(extDataList);
            return okPressed;
        }

        public static bool ShowMultiLineDataDialog(ref int countLines, ref int referenceLine,
            ref int[] linetype, ref int[] pen, ref double[] distance)
        {
            MultiLineDataDialog dlg = new MultiLineDataDialog();
            // All five values go through by ref, so count, reference line and the three arrays can
            // all change.
            return dlg.ShowMultiLineDataDialog(ref countLines, ref referenceLine, ref linetype, ref pen, ref distance);
        }

        public static void ShowMacroCreateLinetypeDialog()
        {
            MacroCreateLinetypeModel.ShowDialog();
        }

        public static void ShowMacroCreateColorDialog()
        {
            MacroCreateColorModel.ShowDialog();
        }

        public static void ShowReinforcementInputDialog(int mode, ref bool mirrorDiagonal)
        {
            // mode is cast to ReinforcementInputModel.Mode without a range check, so the host must
            // pass a value that the enum defines.
            ReinforcementInputModel.ShowDialog((ReinforcementInputModel.Mode)mode, ref mirrorDiagonal);
        }

        public static bool ShowLayerGroupSelectDialog(string[] layerGroupNames, ref int indexSelected)
        {
            // indexSelected goes in as the preselection and comes back by ref.
            return LayerGroupSelectDialog.ShowLayerGroupSelectDialog(layerGroupNames, ref indexSelected);
        }

        /// <summary>
        /// No entry is unmovable here, because an empty array is passed.
        /// </summary>
        public static bool ShowTakeChoiceDialog(string[] titel, string[] choicesList, ref int[] index)
        {
            int[] unmovable = new int[0];
            return TakeChoiceDialog.ShowDialog(titel, choicesList, ref index, unmovable);
        }

        public static bool ShowTakeChoiceDialogWithUnmovable(string[] titel, string[] choicesList, ref int[] index, int[] unmovable)
        {
            // Same dialog as ShowTakeChoiceDialog, but the caller decides which entries cannot be
            // moved.
            return TakeChoiceDialog.ShowDialog(titel, choicesList, ref index, unmovable);
        }

        public static void ShowStrakonHotlineDialog()
        {
            StrakonHotlineDialog.ShowStrakonHotlineDialog();
        }

        public static void ShowStrakonInfoDialog()
        {
            StrakonInfoDialog.ShowStrakonInfoDialog();
        }

        public static bool ShowImportingDwgAttributes(string filename, ref bool lineTypeImport, ref bool colorImport, ref bool fontImport, ref bool layerImport)
        {
            // The four import flags go in and come back by ref. The file name goes in by value.
            return ImportingDwgAttributesModel.ShowDialog(filename, ref lineTypeImport, ref colorImport, ref fontImport, ref layerImport);
        }

        public static bool ShowSegmentDataDialog(SegmentList segmentList)
        {
            var dlg = new SegmentDataDialog();
            // A fresh dialog edits the given segment list, and its bool is returned.
            return dlg.ShowSegmentDataDialog(segmentList);
        }

        public static bool ShowMaterialDataDialog(MaterialList materialList,
            HatchData hatchPreset, MaterialAndScaleData penDataPreset1,
            MaterialAndScaleData penDataPreset2, MaterialAndScaleData penDataPreset3, MaterialAndScaleData penDataPresetReinforcement)
        {
            var dlg = new MaterialDataDialog();
            // The hatch preset and the five pen presets are passed on in the order given.
            return dlg.ShowMaterialDataDialog(materialList, hatchPreset, penDataPreset1, penDataPreset2, penDataPreset3, penDataPresetReinforcement);
        }

        public static bool ShowDrawingDistributionDataDialog(ref string lastFile,
            bool kon, bool dwg, bool dxf, bool pdf, bool pdf3d, bool ifc, bool hpgl, bool paper, bool data,
            out DistributionList distributions)
        {
            var dlg = new DrawingDistributionDataDialog();
            // The nine format flags are passed through in order. distributions is assigned by the
            // dialog as an out parameter.
            return dlg.ShowDrawingDistributionDataDialog(lastFile, kon, dwg, dxf, pdf, pdf3d, ifc, hpgl, paper, data,
                out distributions);
        }

        public static bool ShowAddressDataDialog(ref string lastFile)
        {
            var dlg = new AddressDataDialog();
            // lastFile is a ref parameter, but only its value is passed on, together with true, so
            // this call does not update the caller's string.
            return dlg.ShowAddressDataDialog(lastFile, true);
        }

        public static bool ShowAddressSelectDialog(string addressfile, out AddressData address)
        {
            // address is set by the dialog through out, so it is assigned whatever the result.
            return AddressDataSelectDialog.ShowAddressDataSelectDialog(addressfile, out address);
        }

        public static bool ShowSurfaceAdministrationDialog()
        {
            if (StrakonPackages.IsAdministrationForbidden()) return false;

            // index starts at -1 and goes to the dialog by ref. Only the dialog's bool reaches the
            // caller.
            int index = -1;
            return SurfaceAdministrationDialog.ShowSurfaceAdministrationDialog(ref index);
        }

        /// <summary>
        /// An empty path opens the plain dialog. Any other path opens the extended dialog with that
        /// file and the send-to list.
        /// </summary>
        public static bool ShowDrawingSendToDialog(string file, SendToList sendToList)
        {
            var dlg = new DrawingSendToDialog();
            if (file == "") return dlg.ShowDrawingSendToDialog();
            else return dlg.ShowExtendedDrawingSendToDialog(file, sendToList);
        }

        public static bool ShowCubeCalculateDialog(List<CubeCalculate> calcData)
        {
            var dlg = new CubeCalculateDialog();
            // The calculation list is handed to a fresh dialog as it is.
            return dlg.ShowCubeCalculateDialog(calcData);
        }

        public static void ShowCatalogSelectDialog(bool multiselect, string[] catalogs, ref int[] selected,
            out string displaytext)
        {
            var dlg = new CatalogSelectDialog();
            // selected comes back by ref and displaytext by out.
            dlg.ShowCatalogSelectDialog(multiselect, catalogs, ref selected, out displaytext);
        }

        public static bool ShowSegmentSelectDialog(string title, int segment, SegmentList segmentList, bool cancelAllowed,
            out int selSegment)
        {
            // The starting segment and the cancel flag go in. The chosen segment comes back by
            // out.
            return SegmentSelectDialog.ShowSegmentSelectDialog(title, segment, segmentList, cancelAllowed, out selSegment);
        }

        public static bool ShowSegmentMultiSelectDialog(string title, SegmentList segmentList, bool cancelAllowed,
            ref int[] selectedSegments)
        {
            // The multi-select variant returns its selection through the ref array.
            return SegmentSelectDialog.ShowSegmentMultiSelectDialog(title, segmentList, cancelAllowed, ref selectedSegments);
        }

        public static bool ShowMaterialSelectDialog(int materialId, MaterialList materialList, out Material material)
        {
            // material is set by the dialog through out.
            return MaterialDataSelectDialog.ShowMaterialDataSelectDialog(materialId, materialList, out material);
        }

        public static bool ShowLineTypeSelectDialog(int preselLineType, ref int selLineType)
        {
            var linetypeSelectDialog = new LinetypeSelectDialog();
            // The preselection goes in by value, and the selection comes back by ref in
            // selLineType.
            return linetypeSelectDialog.ShowLineTypeSelectDialog(preselLineType, ref selLineType);
        }

        /// <summary>
        /// Open dialogue box for selecting specific parts of sha
        /// </summary>
        /// <param name="kind">1==connecting bar;2==coupling bar;3==end anchorage</param>
        public static string ShowSahPartsDialog(ref int kind, int barDiameter, string parts, out int lockNut, out bool canceled)
        {
            // The title doubles as a key. The same three strings are matched again on the dialog's
            // _kind after it closes, so both places must change together.
            string title = "";
            // kind is cast without a check. A value outside the three known kinds reaches the
            // default branch and gives an empty title.
            var j = (ShaPartKind)kind;
            switch (j)
            {
                case ShaPartKind.ConnectingBar:
                    title = "Connecting Bar";
                    break;
                case ShaPartKind.CouplingBar:
                    title = "Coupling Bar";
                    break;
                case ShaPartKind.EndAnchorageBar:
                    title = "End Anchorage Bar";
                    break;
                default:
                    title = "";
                    break;
            }

            //add order the parts due to lenth, lower part=1000 or high part=5000
            int itmp = 0;
            // jtmp is the last index of the four-slot array, the slot for the high part. itmp
            // counts the next free low slot, starting at 0.
            int jtmp = 3;
            // There are four slots: up to three low parts, then the high slot. A fourth low part
            // would land in index 3 and overwrite the high slot, and a fifth would index past the
            // end and throw.
            string[] tmprebarpart = new string[4];
            {
                // Empty tokens, such as those left by a trailing comma, are skipped.
                foreach (var part in parts.Split(','))
                {
                    if (part.Length > 0)
                    {
                        bool bLow;
                        // Characters 2 to 5 of a part, read as an integer, decide its group. For
                        // example, a part whose characters 2 to 5 are "1000" is low, while "5000"
                        // is not below 5000 and so is high.
                        try
                        {
                            // A part too short to hold that field, or one that is not numeric, is
                            // treated as high.
                            bLow = (Int32.Parse(part.Substring(2, 4)) < 5000);
                        }
                        catch
                        {
                            bLow = false;
                        }
                        // Low parts fill slots 0, 1, … in input order. A high part always goes to
                        // the last slot, so a later high part replaces an earlier one.
                        if (bLow)
                            tmprebarpart[itmp++] = part;
                        else
                            tmprebarpart[jtmp] = part;
                    }
                }
            }
            
            // Slots that no part filled stay null, and the dialog receives the array as built.
            var dlg = new SahPartsDialog(title, barDiameter, tmprebarpart);
            // The result of ShowDialog is read through the dialog's DialogResult property below.
            dlg.ShowDialog();
            // Any result other than Cancel, including closing in some other way, counts as not
            // canceled.
            if (dlg.DialogResult == DialogResult.Cancel)
            {
                canceled = true;
            }
            else
            {
                canceled = false;
            }
            // kind is changed only if the dialog's kind is one of the three known titles.
            // Otherwise the caller's value is kept.
            switch (dlg._kind)
            {
                case "Connecting Bar":
                    kind = 1; break;
                case "Coupling Bar":
                    kind = 2; break;
                case "End Anchorage Bar":
                    kind = 3; break;
            }
            // lockNut comes from the dialog's field whatever button closed the dialog.
            lockNut = dlg._lockNut;
            // The chosen parts come back comma-joined, the same format as the input parts string.
            return string.Join(",", dlg._parts);
        }

        public static void ShowTestDialog()
        {
            // Shows the save-set dialog. It takes no arguments and returns nothing.
            ShowSaveSetDialog();
        }

        public static bool ShowBuiltInPartsSettingsDialog(BuiltInPartsSettingsModel.Mode mode)
        {
            // The mode is passed on, and the model's bool is returned.
            return BuiltInPartsSettingsModel.ShowDialog(mode);
        }

        public static bool ShowHatchDialog(int type, HatchData hatch)
        {
            // type is cast to HatchSettingsModel.Mode and passed to the public overload, which
            // adds an empty third argument.
            return ShowHatchSettingsDialog((HatchSettingsModel.Mode)type, hatch);
        }

        public static bool ShowPdfPlotSettingsDialog()
        {
            // Only DialogResult.OK counts as success.
            return PdfPlotSettingsModel.ShowDialog() == DialogResult.OK;
        }

        public static bool ShowPdfImportTranslationFileSettingsDialog()
        {
            // Shows the translation file settings without a map. The overload below opens the
            // after-import dialog with a given map.
            return PdfImportTranslationFileSettingsModel.ShowSettingsDialog();
        }

        public static bool ShowPdfImportTranslationFileConfigurationDialog(PdfStrakonMapType psMap)
        {
            return PdfImportTranslationFileSettingsModel.ShowAfterPdfImportDialog(psMap);
        }

        public static bool ShowColorConfigurationDialog()
        {
            // The pens from color.sys are loaded into the standard ambience before the dialog
            // opens. The result is copied back into Ambience.Standard only on OK.
            Ambience preselect = new Ambience();
            // OpenAmbience fills preselect by ref from the named file.
            Services.Ambience.OpenAmbience(ref preselect, "color.sys");
            // Only the pens are copied, and they go into the shared standard ambience before the
            // dialog opens. Ambience.Standard therefore keeps these pens even when the user
            // cancels.
            Ambience.Standard.CopyPensFrom(preselect);
            // The dialog works on the shared standard ambience that was just updated.
            var dlg = new ColorConfigurationDialog(Ambience.Standard);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Ambience.Standard is replaced by ref with a copy of the dialog's ambience.
                Ambience.Copy(dlg.Ambience, ref Ambience.Standard);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The host passes colors as BGR integers, and they are converted to and from
        /// System.Drawing.Color at this boundary. The custom colors are read from the host and
        /// stored back, so they persist between calls.
        /// </summary>
        public static bool ShowColorDialog(ref int preselColor)
        {
            // AnyColor, ShowHelp and FullOpen set up the standard Windows color picker with the
            // custom color panel open.
            ColorDialog dlg = new ColorDialog();
            dlg.AnyColor = true;
            dlg.ShowHelp = true;
            dlg.FullOpen = true;
            dlg.Color = StrakonColor.ColorFromBgr(preselColor);
            // The host's saved custom colors fill the picker's custom slots.
            dlg.CustomColors = Services.Strakon.GetUserColor();
            // Any result other than Cancel is taken as acceptance.
            if (dlg.ShowDialog() != DialogResult.Cancel)
            {
                // The custom colors are stored back before the chosen color is converted, so both
                // persist when the call succeeds.
                Services.Strakon.SetUserColor(dlg.CustomColors);
                preselColor = StrakonColor.BgrFromColor(dlg.Color);
                return true;
            }
            return false;
        }

        public static void ShowExceptionDialog(Exception exp)
        {
            // The message body is the exception's full ToString text, which includes any stack
            // trace, and the title shows the message after the Error prefix.
            MessageBox.Show(exp.ToString(), "Error: " + exp.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static bool ShowMiscSettingsDialog(GraphicsSettings attr)
        {
            // The graphics settings object is handed to the model, and only OK counts as success.
            return MiscSettingsModel.ShowDialog(attr) == DialogResult.OK;
        }

        public static bool ShowPublishMainDialog(ref string fileName)
        {
            // fileName comes back by ref whatever the result.
            return PublishSettingsModel.ShowDialog(ref fileName) == DialogResult.OK;
        }

        public static bool ShowOriginalDrawingDialog(ref int selAction, string drawing)
        {
            // selAction goes in and comes back by ref, and the dialog's bool is returned.
            return OriginalDrawingDialog.ShowOriginalDrawingDialog(ref selAction, drawing);
        }

        public static bool ShowDrawingOpenAsReadOnlyDialog(string user, string drawingName, ref int selectedOption)
        {
            return DrawingOpenAsReadOnly.ShowDialog(user, drawingName, ref selectedOption);
        }

        public static bool ShowViewerModeDialog(ref int selAction)
        {
            // Same pattern as the original drawing dialog, with only the action index by ref.
            return ViewerModeDialog.ShowViewerModeDialog(ref selAction);
        }

        public static int ShowSmallPrinterDialog(int modul, ref int number, ref string fileName)
        {
            // number and fileName come back by ref, and the int result comes from the dialog.
            return SmallPrinterDialog.ShowSmallPrinterDialog(modul, ref number, ref fileName);
        }

        public static int ShowBigPrinterDialog(ref int isteu, int modul, double zeima,
                        double bbla, double hbla,
                        ref int idrehen, ref double fc, ref int[] irand,
                        ref int ibewlis, string ppfad, string gpfad,
                        ref int istapel, out int gernum, ref int ianzcopy,
                        string appdata, string workingdir, out string plotfilename)
        {
            // All printer parameters are forwarded in the same order. The ref and out ones come
            // back from the dialog directly, with no conversion here.
            return BigPrinterDialog.ShowBigPrinterDialog(ref isteu, modul, zeima,
                        bbla, hbla, ref idrehen, ref fc, ref irand, ref ibewlis, ppfad,
                        gpfad, ref istapel, out gernum, ref ianzcopy, appdata, workingdir, out plotfilename);
        }

        public static int ShowWindowsPrinterDialog(WindowsPrinterParameter value)
        {
            // The parameter object goes in, and the dialog's int is returned.
            return WindowsPrinterDialog.ShowWindowsPrinterDialog(value);
        }

        #region QuickBar

        public static void ShowQuickBox(string synonym, string rootDirectory)
        {
            // The QuickBox calls forward to static members of QuickBoxDialog, so any state between
            // show, execute and stop is held there, not here.
            QuickBoxDialog.ShowQuickBoxDialog(synonym, rootDirectory);
        }

        public static void ShowQuickBoxInRightWnd(string synonym, string rootDirectory, int wndnr)
        {
            // wndnr is passed on to choose the target window of the overload.
            QuickBoxDialog.ShowQuickBoxDialog(synonym, rootDirectory, wndnr);
        }

        public static void StopQuickBox()
        {
            QuickBoxDialog.StopQuickBoxDialog();
        }

        public static bool QuickBoxIsRunning()
        {
            // Reports the running state kept by QuickBoxDialog.
            return QuickBoxDialog.QuickBoxIsRunning();
        }

        public static void QuickBoxExecuteAction()
        {
            QuickBoxDialog.QuickBoxExecute();
        }

        public static void FileCheckForExistance(ref string filePathTmp)
        {
            // filePathTmp goes in and comes back by ref.
            QuickBoxDialog.FileCheckForExistance(ref filePathTmp);
        }

        #endregion

        #region LayerBar

        public static void ShowLayerBox()
        {
            // The LayerBox calls forward to static members of LayerBoxDialog, the same way the
            // QuickBox calls do.
            LayerBoxDialog.ShowLayerBoxDialog();
        }

        public static void ShowLayerBoxInRightWnd(int wndnr)
        {
            // wndnr is passed on to the overload that takes a window number.
            LayerBoxDialog.ShowLayerBoxDialog(wndnr);
        }

        public static void StopLayerBox()
        {
            LayerBoxDialog.StopLayerBoxDialog();
        }

        public static bool LayerBoxIsRunning()
        {
            return LayerBoxDialog.LayerBoxIsRunning();
        }

        public static void UpdateLayerBox()
        {
            // Asks the layer box to refresh. The call forwards only.
            LayerBoxDialog.UpdateLayerBox();
        }

        public static void LayerBoxExecuteAction()
        {
            LayerBoxDialog.LayerBoxExecute();
        }

        public static void SetNewInputLayer(ref int indexNewInputLayer)
        {
          // indexNewInputLayer goes in and comes back by ref.
          LayerBoxDialog.SetNewInputLayer(ref indexNewInputLayer);
        }

        #endregion

        public static bool ShowWindowArrangementDialog(int monitorCount, ref int arrangementMonitor1, ref int arrangementMonitor2)
        {
            // Both arrangement values come back by ref, and monitorCount is passed as given.
            return WindowArrangementDialog.ShowWindowArrangementDialog(monitorCount, ref arrangementMonitor1, ref arrangementMonitor2);
        }

        /// <summary>
        /// On cancel the caller's selection is left unchanged. Otherwise it is replaced by the
        /// dialog's selected lines.
        /// </summary>
        public static bool ShowStringSelectDialog(string title, string dlgid, string[] texts, int flagsValue, ref int[] selection)
        {
            // flagsValue is cast to the flags enum without a check, so its bits must match that
            // enum.
            StringSelectionFlags flags = (StringSelectionFlags)flagsValue;
            StringSelectDialog dlg = new StringSelectDialog(title, dlgid, texts, flags);
            // The caller's array becomes the dialog's starting selection.
            dlg.Lines = selection;
            var ret = dlg.ShowDialog();
            if (ret == DialogResult.Cancel) return false;
            selection = dlg.Lines;
            return true;
        }

        /// <summary>
        /// The sign of the first width chooses the layout: 0 means full manual, a negative value
        /// means manual for all but one column, and a positive value means custom. Null or empty
        /// means a single auto column. The widths are then made positive in place, so the caller's
        /// array is changed. For example {-30, 40, 30} gives NMinus1ManualColumn and becomes {30,
        /// 40, 30}.
        /// </summary>
        private static StringSelectDialog.ColumnsLayout PrepareDataGridViewLayout(ref double[] widthInPercent)
        {
            StringSelectDialog.ColumnsLayout layout = (StringSelectDialog.ColumnsLayout)StringSelectDialog.ColumnsLayout.FillConstantWidth;
            // Null is tested before Length, so a null array never throws here and gives
            // FillConstantWidth.
            if (widthInPercent == null || widthInPercent.Length == 0)
            {
                return StringSelectDialog.ColumnsLayout.FillConstantWidth;
            }
            else if (widthInPercent[0] == 0)
            {
                layout = StringSelectDialog.ColumnsLayout.DontFill;
            }
            else if (widthInPercent[0] < 0)
            {
                layout = StringSelectDialog.ColumnsLayout.FillMinimumWidth;
            }
            else
            {
                layout = StringSelectDialog.ColumnsLayout.FillPercentWidth;
            }
            // Zero stays zero and positive values stay as they are, so a full-manual array such as
            // {0, 50, 50} comes out of this loop unchanged.
            for (int i = 0; i < widthInPercent.Length; i++)
            {
                widthInPercent[i] = Math.Abs(widthInPercent[i]);
            }

            return layout;
        }

        /// <summary>
        /// With the Multiline flag, y holds the selected lines and x is not used. Otherwise each
        /// selected cell is the pair (x[i], y[i]), and the arrays must be the same length for a
        /// preselection to apply.
        /// </summary>
        public static bool ShowStringSelectDialog2DA(string title, string id, string[][] texts, double[] widthInPercent,
            int flagsValue, ref int[] x, ref int[] y)
        {
            StringSelectionFlags flags = (StringSelectionFlags)flagsValue;
            // This variant does not call PrepareDataGridViewLayout. The layout is always
            // FillConstantWidth, and the widths go to the dialog as given.
            var layout = StringSelectDialog.ColumnsLayout.FillConstantWidth;
            StringSelectDialog dlg = new StringSelectDialog(title, id, texts, layout, widthInPercent, flags);
            if (y != null)
            {
                // The branch is chosen by the RowSelect bit of the flags.
                if (flags.HasFlag(StringSelectionFlags.RowSelect))
                {
                    dlg.Lines = y;
                }
                else if (x != null && y.Length == x.Length)
                {
                    // Each pair becomes a Point with x as X and y as Y. For example, x = {2, 4}
                    // and y = {5, 7} give (2,5) and (4,7).
                    var sel = new Point[y.Length];
                    for (int i = 0; i < y.Length; i++)
                    {
                        sel[i] = new Point(x[i], y[i]);
                    }
                    dlg.Selected = sel;
                }
            }
            // The dialog opens with whatever preselection was applied above, or none if y was null
            // or the lengths differed.
            var ret = dlg.ShowDialog();
            if (ret == DialogResult.Cancel)
            {
                // On cancel both arrays are set to null, so callers must not expect their old
                // selection back.
                x = y = null;
                return false;
            }
            // The same flag decides how the result is read back: whole lines into y, or cell
            // points split into x and y.
            if (flags.HasFlag(StringSelectionFlags.RowSelect))
            {
                y = dlg.Lines;
            }
            else
            {
                // New arrays are sized to the selection count, so x and y always come back the
                // same length.
                x = new int[dlg.Selected.Length];
                y = new int[dlg.Selected.Length];
                int i = 0;
                foreach (var sel in dlg.Selected)
                {
                    x[i] = sel.X;
                    y[i] = sel.Y;
                    i++;
                }
            }

            return true;
        }

        /// <summary>
        /// Widths null or empty give a single auto column, more than 10 widths give full manual,
        /// and anything else gives custom. Unlike PrepareDataGridViewLayout, the widths are passed
        /// on unchanged.
        /// </summary>
        public static bool ShowStringSelectRowDialog(string title, string id,
               bool multiSelect, bool cancelAllowed, double[] widthInPercent, string[][] texts, ref int[] selectedRowIndices)
        {
            // RowSelect is always set, so this dialog always selects whole rows.
            var flags = StringSelectionFlags.RowSelect;

            if (multiSelect)
            {
                flags |= StringSelectionFlags.MultiSelect;
            }
            else if (!multiSelect)
            {
                // Single selection adds the Null flag instead of MultiSelect.
                flags |= StringSelectionFlags.Null;
            }
            // Without cancel the dialog is made modal.
            if (!cancelAllowed)
                flags |= StringSelectionFlags.CancelNotAllowed;

            // FillPercentWidth applies to 1 to 10 widths. For example, 3 widths keep it, and 12
            // widths switch to DontFill.
            var layout = StringSelectDialog.ColumnsLayout.FillPercentWidth;
            if (widthInPercent == null || widthInPercent.Length == 0)
            {
                layout = StringSelectDialog.ColumnsLayout.FillConstantWidth;
            }
            else if (widthInPercent == null || widthInPercent.Length > 10)
            {
                layout = StringSelectDialog.ColumnsLayout.DontFill;
            }


            StringSelectDialog dlg = new StringSelectDialog(title, id, texts, layout, widthInPercent, flags);
            // A null preselection leaves the dialog with no starting lines.
            if (selectedRowIndices != null)
            {
                dlg.Lines = selectedRowIndices;
            }

            var ret = dlg.ShowDialog();
            // On cancel the caller's indices stay as they were.
            if (ret == DialogResult.Cancel)
            {
                return false;
            }
            // On any result other than Cancel, the dialog's lines replace the caller's array.
            selectedRowIndices = dlg.Lines;

            return true;
        }
        /// <summary>
        /// Each row's value is its own row index 0 … n-1, so the selected and deleted results are
        /// row indexes.
        /// </summary>
        public static bool ShowStringSelectDialog2Col(string title, string id, Table textTable, double[] widthInPercent,
            int flagsValue, ref int[] selectedRowIndexes, ref int[] deletedRowIndexes)
        {
            // indexList holds 0 … rows-1. For example, 3 rows give {0, 1, 2}.
            int nrTableRows = textTable.Rows.Count;
            int[] indexList = new int[nrTableRows];
            for (int i = 0; i < nrTableRows; i++)
            {
                indexList[i] = i;
            }

            // The index list is used as the values, so selected and deleted values returned by the
            // shared method are row indexes.
            return ShowStringSelectValueIDialog2Col(title, id, indexList, textTable, widthInPercent, flagsValue, ref selectedRowIndexes, ref deletedRowIndexes);
        }

        public static bool ShowStringSelectValueSDialog(string title, string dlgid, string[] values, string[] texts, int flagsValue, ref string[] selectedValues, ref string[] deletedValues)
        {
            StringSelectDialog dlg = new StringSelectDialog(title, dlgid, (StringSelectionFlags)flagsValue);
            // The caller's selected values become the starting selection. Every SetTextsAndValues
            // call in this class passes -1 as its last argument.
            dlg.SetTextsAndValues(values, texts, selectedValues, -1);
            var ret = dlg.ShowDialog();
            // The selection is written back whatever button closed the dialog, unlike
            // ShowStringSelectValueIDialog2Col, which writes only on OK.
            selectedValues = (string[])dlg.GetSelectedValues<string>();
            // When nothing was deleted, a new empty array is returned instead of the dialog's own
            // array.
            deletedValues = dlg.DeletedValues.Length > 0 ? dlg.DeletedValues as string[] : new string[0];
            return ret == DialogResult.OK;
        }

        public static bool ShowStringSelectValueIDialog(string title, string dlgid, int[] values, string[] texts, int flagsValue, ref int[] selectedValues, ref int[] deletedValues)
        {
            StringSelectDialog dlg = new StringSelectDialog(title, dlgid, (StringSelectionFlags)flagsValue);
            dlg.SetTextsAndValues(values, texts, selectedValues, -1);
            var ret = dlg.ShowDialog();
            // As in the string variant, selected values and deleted values are written back on any
            // result.
            selectedValues = (int[])dlg.GetSelectedValues<int>();
            deletedValues = dlg.DeletedValues.Length > 0 ? dlg.DeletedValues as int[] : new int[0];
            return ret == DialogResult.OK;
        }

        /// <summary>
        /// The dialog can reorder or edit entries, so values and texts are overwritten in place
        /// with its result. The dialog's result arrays must be at least as long as values.
        /// </summary>
        public static bool ShowStringSelectValueIDialog(string title, string dlgid, int[] values, string[] texts, int flagsValue, ref int[] selectedValues, ref int[] deletedValues, ref FirstRowStates firstRowState)
        {
            // firstRowState goes into the constructor and is read back from the dialog after it
            // closes.
            StringSelectDialog dlg = new StringSelectDialog(title, dlgid, (StringSelectionFlags)flagsValue, firstRowState);
            dlg.SetTextsAndValues(values, texts, selectedValues, -1);
            var ret = dlg.ShowDialog();
            Array resultValues;
            string[] resultTexts;
            Array resultButtons;
            // Values, texts and button states come back as three separate arrays. The third array
            // is what this method returns as the selection.
            dlg.GetTextsAndValues(out resultValues, out resultTexts, out resultButtons);
            // A selection that is not an int array becomes an empty array rather than null.
            selectedValues = (resultButtons as int[]) ?? new int[0];
            // Elements are overwritten in place, so the caller's arrays see the result even though
            // they are not ref parameters. Entries of the dialog's result beyond values.Length are
            // not copied.
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = (int)resultValues.GetValue(i);
                texts[i] = resultTexts[i];
            }
            deletedValues = dlg.DeletedValues.Length > 0 ? dlg.DeletedValues as int[] : new int[0];
            // The row state after the dialog goes back to the caller by ref.
            firstRowState = dlg.FirstRowState;
            return ret == DialogResult.OK;
        }

        /// <summary>
        /// Row indexes serve as values, as in ShowStringSelectDialog2Col.
        /// </summary>
        public static bool ShowStringSelectDialog(string title, string dlgid, ref Table textTable, double[] widthInPercent,
            StringSelectionFlags flagsValue, ref int[] selectedValues, ref int[] deletedValues, FirstRowStates firstRowState)
        {
            // Row indexes 0 … n-1 are the values, as in ShowStringSelectDialog2Col.
            int[] indexList = new int[textTable.Rows.Count];
            for (int i = 0; i < textTable.Rows.Count; i++)
            {
                indexList[i] = i;
            }
            StringSelectDialog dlg = new StringSelectDialog(title, dlgid, flagsValue, firstRowState);
            // Sorting follows the table's own flag.
            dlg.SortingAllowed = textTable.SortingAllowed;
            // The widths are made positive inside the passed array, and that array is the same
            // object the caller holds, so the caller's widths change too.
            StringSelectDialog.ColumnsLayout layout = PrepareDataGridViewLayout(ref widthInPercent);
            dlg.SetTextsAndValues(indexList, textTable, layout, widthInPercent, selectedValues, -1);
            var ret = dlg.ShowDialog();
            // The untyped GetSelectedValues is cast with as, so a result that is not an int array
            // becomes an empty array instead of null.
            var values = dlg.GetSelectedValues();
            selectedValues = (values as int[]) ?? new int[0];
            deletedValues = dlg.DeletedValues.Length > 0 ? dlg.DeletedValues as int[] : new int[0];

            // Only in the first-row-edit mode, and only if the first row was actually changed, is
            // the table rebuilt. The edited row replaces row 0 and the remaining rows keep their
            // order.
            if (firstRowState == FirstRowStates.ReadyToEdit)
            {
                Row editedFirstRow = null;
                // The out row is filled only with meaning when hasChanged is true. It is not used
                // otherwise.
                bool hasChanged = dlg.GetFirstRowIfEdited(out editedFirstRow);
                if (hasChanged)
                {
                    var rows = new List<Row>();
                    rows.Add(editedFirstRow);
                    // Starting at 1 skips the old first row. For example, rows {A, B, C} with an
                    // edited A' become {A', B, C}.
                    for (int i = 1; i < textTable.Rows.Count; i++)
                    {
                        rows.Add(textTable.Rows[i]);
                    }
                    // The table's Rows property is replaced with the new list, so the caller's
                    // table object sees the edited row.
                    textTable.Rows = rows;
                }
            }
            return ret == DialogResult.OK;
        }

        public static bool ShowStringSelectValueDDialog(string title, string dlgid, double[] values, string[] texts, int flagsValue, ref double[] selectedValues, ref double[] deletedValues)
        {
            StringSelectDialog dlg = new StringSelectDialog(title, dlgid, (StringSelectionFlags)flagsValue);
            dlg.SetTextsAndValues(values, texts, selectedValues, -1);
            var ret = dlg.ShowDialog();
            // The double variant follows the same write-back rules as the string and int variants.
            selectedValues = (double[])dlg.GetSelectedValues<double>();
            deletedValues = dlg.DeletedValues.Length > 0 ? dlg.DeletedValues as double[] : new double[0];
            return ret == DialogResult.OK;
        }

        public static bool ShowStringSelectValueSDialog2Col(string title, string id, string[] values, Table textTable, double[] widthInPercent,
            int flagsValue, ref string[] selectedValues, ref string[] deletedValues)
        {
            StringSelectDialog dlg = new StringSelectDialog(title, id, (StringSelectionFlags)flagsValue);
            // Row deletion is switched on only in this variant.
            dlg.RowDeleteAllowed = true;
            StringSelectDialog.ColumnsLayout layout = PrepareDataGridViewLayout(ref widthInPercent);
            // The widths pass through PrepareDataGridViewLayout first, so the caller's array has
            // its negative entries made positive.
            dlg.SetTextsAndValues(values, textTable, layout, widthInPercent, selectedValues, -1);

            // This dialog id gets an "Assign" OK button instead of the default text.
            if (id == "Element3dChangeAlias")
            {
                dlg.SetOkButtonText(Strings.Assign);
            }

            var ret = dlg.ShowDialog();
            selectedValues = (string[])dlg.GetSelectedValues<string>();
            deletedValues = dlg.DeletedValues.Length > 0 ? dlg.DeletedValues as string[] : new string[0];

            return ret == DialogResult.OK;
        }

        public static bool ShowStringSelectValueIDialog2Col(string title, string id, int[] values, Table textTable, double[] widthInPercent,
            int flagsValue, ref int[] selectedValues, ref int[] deletedValues)
        {
            StringSelectDialog dlg = new StringSelectDialog(title, id, (StringSelectionFlags)flagsValue);
            // Sorting follows the table's flag, as in ShowStringSelectDialog.
            dlg.SortingAllowed = textTable.SortingAllowed;
            StringSelectDialog.ColumnsLayout layout = PrepareDataGridViewLayout(ref widthInPercent);
            dlg.SetTextsAndValues(values, textTable, layout, widthInPercent, selectedValues, -1);

            // This dialog id gets an "Open" OK button instead of the default text.
            if (id == "SimpleStringSelectAndDeleteDialog")
            {
                dlg.SetOkButtonText(Strings.Open);
            }

            // Unlike the other value dialogs, selected and deleted values are written back only on
            // OK.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Only on OK are the selected and deleted values replaced. On other results the
                // caller keeps both arrays.
                selectedValues = (int[])dlg.GetSelectedValues<int>();
                deletedValues = dlg.DeletedValues.Length > 0 ? dlg.DeletedValues as int[] : new int[0];
                return true;
            }

            return false;
        }
      
        public static bool ShowCustomTextsDialog(Catalogs catalogs)
        {
            // A forbidden administration returns false before the dialog is built.
            if (StrakonPackages.IsAdministrationForbidden()) return false;

            // The catalogs object is handed to the dialog, and only OK counts as success.
            CustomTextsDialog dlg = new CustomTextsDialog(catalogs);
            DialogResult ret = dlg.ShowDialog();
            return ret == DialogResult.OK;
        }

        /// <summary>
        /// Only a missing file is turned into false with a null toolbar. Other read errors
        /// propagate to the caller.
        /// </summary>
        public static bool LoadToolbar(string path, out Toolbar toolbar)
        {
            try
            {
                toolbar = ToolbarConfigModel.ReadToolbar(path);
            }
            catch (FileNotFoundException)
            {
                toolbar = null;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Open a dialog in which the config of the per-drawing toolbar (*.tlb) will be edited.
        /// The editing of the toolbar itself is done by editing a copy which will be stored into
        /// the current toolbar config file with the name <see cref="Config.StrakonDirectory">/toolbar.tlb</see>.
        /// </summary>
        /// <param name="sysTlbPath">Path to the system.tlb folder</param>
        /// <param name="currentTlbFile">Path to the currently used file</param>
        /// <returns>true if finished with save, false if something else is pressed.</returns>
        public static bool ShowToolbarConfigDialog(string sysTlbPath, string currentTlbFile)
        {
            // Both paths go straight to the toolbar configuration dialog.
            return ToolbarConfigDialog.ShowDialog(sysTlbPath, currentTlbFile);
        }

        public static void GetCommandList(out CommandList commands)
        {
            // commands receives whatever StrakonCommandList.Instance returns.
            commands = StrakonCommandList.Instance;
        }

        public static void FindCommandById(string commandId, out Command command)
        {
            // Looks up by string id. FindCommandByNumber below looks up by number in the same
            // list.
            command = StrakonCommandList.FindCommandById(commandId);
        }

        public static void FindCommandByNumber(int number, out Command command)
        {
            command = StrakonCommandList.FindCommandByNumber(number);
        }

        public static bool ShowWallModificationDialog(ref WallData wallData)
        {
            // wallData is a ref parameter but is passed to the model by value. The model cannot
            // replace the caller's reference, so only changes inside the object can reach the
            // caller.
            return WallModificationModel.ShowDialog(wallData);
        }

        public static bool ShowSnapTrackConfigDialog(ref SnapTrackConfig config)
        {
            // config is passed by value the same way, so only changes inside the object can reach
            // the caller.
            return SnapTrackModel.ShowDialog(config);
        }

        public static bool ShowFontSelectionDialog(ref int selectedItem)
        {
            // The current index goes in. The dialog's index is written back whatever button closed
            // it.
            var dlg = new FontSelectionDialog(selectedItem);
            var res = dlg.ShowDialog() == DialogResult.OK;
            selectedItem = dlg.SelectedFontIndex;
            return res;
        }

        public static bool ShowLayerSelectionDialog(string title, LayerList layers, ref int number)
        {
            // The layer items are copied into a new list for the dialog, and number comes back by
            // ref.
            return LayerSelectionDialog.ShowLayerSelectionDialog(title, layers.Items.ToList(), ref number);
        }

        public static void SynonymOptions()
        {
            SynonymsModel.ShowDialog();
        }

        public static bool ShowFontMultiSelectionDialog(ref int[] selectedItems, int maxEntries)
        {
            // Like the single selection, but with an array of indexes, which is also written back
            // on any result.
            var dlg = new FontSelectionDialog(selectedItems, maxEntries);
            var res = dlg.ShowDialog() == DialogResult.OK;
            selectedItems = dlg.SelectedFontIndexes;
            return res;
        }

        /// <summary>
        /// The region is given as two screen corners. For example (100,100) and (500,400) give a
        /// 400×300 rectangle. Only dialogs that overlap it and allow minimizing are minimized.
        /// </summary>
        public static void MinimizeActiveDialogs(int screenX1, int screenY1, int screenX2, int screenY2)
        {
            var rc = new Rectangle(screenX1, screenY1, screenX2 - screenX1, screenY2 - screenY1);
            // Every active dialog is tested, so one call can minimize several dialogs.
            foreach (var dlg in Fensarex.DialogsBase.Dialog.ActiveDialogs)
            {
                if (dlg.Bounds.IntersectsWith(rc) && dlg.MinimizeBox)
                {
                    dlg.WindowState = FormWindowState.Minimized;
                }
            }
        }

        #region TableSelectDialog

        public static bool ShowTextReferencePointsDialog(ref int selected)
        {
            // Each table-select entry point builds one concrete dialog and hands it, with selected
            // by ref, to the shared TableSelectDialog.ShowTableSelectDialog, whose bool is
            // returned.
            Fensarex.DialogsBase.TableSelectDialog dlg = new Fensarex.StrakonDialogs.TableSelect.TextReferencePointsDialog();
            return TableSelectDialog.ShowTableSelectDialog(dlg, ref selected);
        }

        public static bool ShowDecimalPlacesDialog(ref int selected)
        {
            Fensarex.DialogsBase.TableSelectDialog dlg = new Fensarex.StrakonDialogs.TableSelect.DecimalPlacesDialog();
            return TableSelectDialog.ShowTableSelectDialog(dlg, ref selected);
        }

        public static bool ShowDecimalPlacesAngleDialog(ref int selected)
        {
            Fensarex.DialogsBase.TableSelectDialog dlg = new Fensarex.StrakonDialogs.TableSelect.DecimalPlacesAngleDialog();
            return TableSelectDialog.ShowTableSelectDialog(dlg, ref selected);
        }

        public static bool ShowSheetFormatDialog(ref int selected)
        {
            Fensarex.DialogsBase.TableSelectDialog dlg = new Fensarex.StrakonDialogs.TableSelect.SheetFormatDialog();
            return TableSelectDialog.ShowTableSelectDialog(dlg, ref selected);
        }

        public static bool ShowDimensionTerminatorStylesDialog(ref int selected)
        {
            Fensarex.DialogsBase.TableSelectDialog dlg = new Fensarex.StrakonDialogs.TableSelect.DimensionTerminatorStylesDialog();
            return TableSelectDialog.ShowTableSelectDialog(dlg, ref selected);
        }

        public static bool ShowDimensionUnitDialog(ref int selected)
        {
            Fensarex.DialogsBase.TableSelectDialog dlg = new Fensarex.StrakonDialogs.TableSelect.DimensionUnitDialog();
            return TableSelectDialog.ShowTableSelectDialog(dlg, ref selected);
        }

        public static bool ShowHatchingStylesDialog(ref int selected)
        {
            Fensarex.DialogsBase.TableSelectDialog dlg = new Fensarex.StrakonDialogs.TableSelect.HatchingStylesDialog();
            return TableSelectDialog.ShowTableSelectDialog(dlg, ref selected);
        }
        public static bool ShowDimensionTextPositionDialog(ref int selected)
        {
            Fensarex.DialogsBase.TableSelectDialog dlg = new Fensarex.StrakonDialogs.TableSelect.DimensionTextPositionDialog();
            return TableSelectDialog.ShowTableSelectDialog(dlg, ref selected);
        }
        public static bool ShowDimensionArcTextPositionDialog(ref int selected)
        {
            // From here on the dialogs are typed with var, but the shared call is the same.
            var dlg = new Fensarex.StrakonDialogs.TableSelect.DimensionArcTextPositionDialog();
            return TableSelectDialog.ShowTableSelectDialog(dlg, ref selected);
        }

        public static bool ShowDimensionAdditionalTextPositionDialog(bool withRadial, ref int selected)
        {
            // withRadial goes to the constructor of this one dialog.
            var dlg = new Fensarex.StrakonDialogs.TableSelect.DimensionAdditionalTextPositionDialog(withRadial);
            return TableSelectDialog.ShowTableSelectDialog(dlg, ref selected);
        }

        public static bool ShowDimensionCircleTextPositionDialog(ref int selected)
        {
            var dlg = new Fensarex.StrakonDialogs.TableSelect.DimensionCircleTextPositionDialog();
            return TableSelectDialog.ShowTableSelectDialog(dlg, ref selected);
        }

        public static bool ShowDimensionRadiusTextPositionDialog(ref int selected)
        {
            var dlg = new Fensarex.StrakonDialogs.TableSelect.DimensionRadiusTextPositionDialog();
            return TableSelectDialog.ShowTableSelectDialog(dlg, ref selected);
        }

        public static bool ShowDimensionSlopeTextPositionDialog(ref int selected)
        {
            var dlg = new Fensarex.StrakonDialogs.TableSelect.DimensionSlopeTextPositionDialog();
            return TableSelectDialog.ShowTableSelectDialog(dlg, ref selected);
        }

        public static bool ShowLevelTypesDialog(ref int selected)
        {
            var dlg = new Fensarex.StrakonDialogs.TableSelect.LevelTypesDialog();
            return TableSelectDialog.ShowTableSelectDialog(dlg, ref selected);
        }

        public static bool ShowListReferencePointsDialog(ref int selected)
        {
            var dlg = new Fensarex.StrakonDialogs.TableSelect.ListReferencePointsDialog();
            return TableSelectDialog.ShowTableSelectDialog(dlg, ref selected);
        }

        public static bool ShowRebarMarkTypesDialog(ref int selected)
        {
            var dlg = new Fensarex.StrakonDialogs.TableSelect.RebarMarkTypesDialog();
            return TableSelectDialog.ShowTableSelectDialog(dlg, ref selected);
        }

        public static bool ShowRebarShapedDialog(ref int selected)
        {
            var dlg = new Fensarex.StrakonDialogs.TableSelect.RebarShapedDialog();
            return TableSelectDialog.ShowTableSelectDialog(dlg, ref selected);
        }

        public static bool ShowMeshReferencePointsDialog(ref int selected)
        {
            var dlg = new Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsDialog();
            return TableSelectDialog.ShowTableSelectDialog(dlg, ref selected);
        }
        public static bool ShowRebarSymbolDialog(ref int selected)
        {
            var dlg = new Fensarex.StrakonDialogs.TableSelect.RebarSymbolDialog();
            return TableSelectDialog.ShowTableSelectDialog(dlg, ref selected);
        }

        public static bool ShowCharSelectDialog(ref int selected)
        {
            var dlg = new Fensarex.StrakonDialogs.TableSelect.CharSelectDialog();
            return TableSelectDialog.ShowTableSelectDialog(dlg, ref selected);
        }
        
        #endregion TableSelectDialog
        
        public static bool ShowHalfenSettingsDialog(ref HalfenData halfenData)
        {
            // halfenData is passed by value to the model, so only changes inside the object can
            // reach the caller.
            return HalfenSettingsModel.ShowDialog(halfenData);
        }

        public static bool ShowPrefabSettingsDialog(PrefabSettingsModel.Mode mode)
        {
            // The typed mode is passed on. The int overload further down maps host element types
            // to this mode.
            return PrefabSettingsModel.ShowDialog(mode);
        }

        public static bool ShowPrefabAsCorrectionDialog(PrefabAsCorrectionModel.Mode mode, PrefabAsCorrection values)
        {
            return PrefabAsCorrectionModel.ShowDialog(mode, values);
        }

        public static bool ShowArticleDialog(string sysFilePath, string title)
        {
            // Administration is checked first, as in the other admin entry points.
            if (StrakonPackages.IsAdministrationForbidden()) return false;

            ArticleDialog dlg = new ArticleDialog(sysFilePath, title);
            DialogResult ret = dlg.ShowDialog();
            return ret == DialogResult.OK;
        }

        public static bool ShowSchoeckComBARSettingsDialog(ref SchoeckComBARData schoeckComBARData)
        {
            // The ComBAR data is handed to the model by value, the same way as the Halfen data.
            return SchoeckComBARSettingsModel.ShowDialog(schoeckComBARData);
        }

        public static bool SchoeckComBARCalculation(ref SchoeckComBARData schoeckComBARData)
        {
            // Runs the model's calculation on the data without showing a dialog.
            return SchoeckComBARSettingsModel.Calculate(schoeckComBARData);
        }
        public static bool ShowHatchSettingsDialog(HatchSettingsModel.Mode mode, HatchData hatch)
        {
            // An empty string goes as the third argument.
            return HatchSettingsModel.ShowDialog(mode, hatch, "");
        }

        public static bool ShowMeshNASettingsDialog(ref NAAttributes attribs, bool withCheckBoxes)
        {
            // attribs is passed to the model by value, so the model works on the caller's object
            // but cannot replace the caller's reference.
            return MeshNASettingsModel.ShowDialog(attribs, withCheckBoxes);
        }

        public static bool ShowMeshSettingsModelDialog(ref Fensarex.StrakonInterfaces.MeshSetting.AllSettings AllAttributes, bool withCheckBoxes)
        {
            return MeshModificationModel.ShowDialog(AllAttributes, withCheckBoxes);
        }

        public static bool ShowRebarSettingsModelDialog(ref Fensarex.StrakonInterfaces.SteelBarSetting.AllSettings AllAttributes, bool withCheckBoxes)
        {
            return RebarModificationModel.ShowDialog(AllAttributes, withCheckBoxes);
        }

        public static bool ShowSupporterSettingsDialog(ref Fensarex.StrakonInterfaces.UKorbSetting.AllSettings AllAttributes, bool withCheckBoxes)
        {
            return SupporterSettingsModel.ShowDialog(AllAttributes, withCheckBoxes);
        }

        public static bool ShowCubeViewSettingsDialog(int mode, int flags, ref ModelView mvData, ref CubeViewDataScale cubeViewDataScale, ref ModelView mvData2)
        {
            // mvData, cubeViewDataScale and mvData2 are ref parameters here but are passed to the
            // model by value.
            return CubeViewSettingsModel.ShowDialog(mode, flags, mvData, cubeViewDataScale, mvData2);
        }

        public static void ShowCubeDialog(IntPtr editorPtr)
        {
            IntPtr logHandle;
            // LogGet fills logHandle through out, and each LogDebug call below writes to that
            // handle.
            Services.Strakon.LogGet("Dotnet.CubeInit", out logHandle);
            Services.Strakon.LogDebug(logHandle, "---------------------CubeInit--------------------------");
            Services.Strakon.LogDebug(logHandle, "Info: Vor CubeRibbonDialog");
            // An editor with exactly two views gets the multi-view dialog, and any other count
            // gets the ribbon dialog. The form is non-modal and owned by the host window when that
            // window is available.
            Form form;
            // FromRawPointer is called once for the view count and again to build the dialog, each
            // time from the same pointer.
            if (Editor.Editor.FromRawPointer(editorPtr).GetViews().Count == 2)
            {
                form = new CubeMultiViewDialog(Editor.Editor.FromRawPointer(editorPtr), false, false);
            }
            else
            {
                form = new CubeRibbonDialog(Editor.Editor.FromRawPointer(editorPtr), false, false);
            }
            Services.Strakon.LogDebug(logHandle, "Info: Nach CubeRibbonDialog");
            // Show with an owner keeps the form above the host window. Without one it is shown as
            // a free top-level form.
            var window = StrakonHwndWrapper.GetStrakonHwnd();
            if (window != null)
            {
                form.Show(window);
            }
            else
            {
                form.Show();
            }
            Services.Strakon.LogDebug(logHandle, "Info: ShowCubeDialog Ende");
        }

        public static void ShowExistingCubeDialog()
        {
            IntPtr logHandle;
            Services.Strakon.LogGet("Dotnet.CubeInit", out logHandle);
            // Only a log entry is written before the main cube instance is checked.
            Services.Strakon.LogDebug(logHandle, "Info: Show Existing Cube Dialog");
            // Only a minimized main cube window is restored. A visible one, or a missing one, is
            // left alone.
            if (CubeRibbonDialog.MainCubeInstance != null && CubeRibbonDialog.MainCubeInstance.WindowState == FormWindowState.Minimized)
                CubeRibbonDialog.MainCubeInstance.SetPreviousWindowsState();
        }

        public static void HideExistingNonModalCubeDialog(bool hide)
        {
            // Visible is set to the inverse of hide. Nothing happens when there is no main cube
            // instance.
            if (CubeRibbonDialog.MainCubeInstance != null)
                CubeRibbonDialog.MainCubeInstance.Visible = !hide;
        }

        /// <summary>
        /// For tests and standalone runs. It fixes the module and package, then sets up temporary
        /// directories and test services instead of the host.
        /// </summary>
        public static void SetupDummyServices()
        {
            // Module and package are fixed before the brokers run, so anything that reads them
            // during initialization sees these values.
            Config.StrakonModule = StrakonModule.Mes;
            Config.StrakonPackage = StrakonPackage.StNac;

            StrakonLinetypeImages.Initialize();   
            PdfMappingBroker.Initialize();
            Controls.RtfEditorBroker.Initialize();
            PropertiesDialog.StrakonUnitValueAccessor.Initialize();
            PropertiesDialogProfile.Initialize();
            // The temporary directory is set up before the test services.
            BaseFixture.SetupTempStrakonDir();
            BaseFixture.SetupServices();
        }

        private static int ShowCubeRibbonDialogModal(IntPtr editorPtr, bool zoomAll)
        {

            IntPtr logHandle;
            // Services are set up on demand, as in ShowConcreteClassDialog, so the log calls below
            // have a service to write to.
            if (Services.Strakon == null) BaseFixture.SetupServices();
            Services.Strakon.LogGet("Dotnet.CubeInit", out logHandle);
            Services.Strakon.LogDebug(logHandle, "Info: ShowCubeRibbonDialogModal");


            // true marks the modal case here, while ShowCubeDialog passes false in the same
            // position.
            var cube = new CubeRibbonDialog(Editor.Editor.FromRawPointer(editorPtr), true, zoomAll);
            // The error feedback dialog is told about the modal cube before the cube is shown.
            ErrorFeedbackDialog.SetAccessFromUnderModal(cube);
            cube.ShowDialog();

            // NotSet is returned for anything but OK. On OK the command that closed the cube
            // decides the result, and an unknown command counts as Handled.
            var returnValue = (int)PublishResult.NotSet;
            if (cube.DialogResult == DialogResult.OK)
            {
                // For example, closing with OK through Start.InsertImage returns
                // PublishResult.InsertImage as an int.
                if (cube.TerminatingCommand == "Start.InsertView")
                {
                    returnValue = (int)PublishResult.InsertView;
                }
                else
                {
                    if (cube.TerminatingCommand == "Start.InsertImage")
                    {
                        returnValue = (int)PublishResult.InsertImage;
                    }
                    else if (cube.TerminatingCommand == "Insert.InsertSketch")
                    {
                        returnValue = (int)PublishResult.InsertSketch;
                    }
                    else
                    {
                        returnValue = (int)PublishResult.Handled;
                    }
                }
            }
            // The modal cube is disposed here because ShowDialog does not dispose its form.
            cube.Dispose();
            return returnValue;
        }

        public static int ShowCubeDialogModal(IntPtr editorPtr, bool zoomAll)
        {
            // The public modal entry point adds nothing to the private method.
            return ShowCubeRibbonDialogModal(editorPtr, zoomAll);
        }

        public static void SetEditorOfCubeDialog(IntPtr editorPtr, int mode)
        {
            // Only the editor of an existing main cube is replaced.
            if (CubeRibbonDialog.MainCubeInstance != null)
                CubeRibbonDialog.MainCubeInstance.SetEditor(Editor.Editor.FromRawPointer(editorPtr));
        }

        public static void CloseCubeDialog()
        {
            // Closing is asked for only when a main cube exists.
            if (CubeRibbonDialog.MainCubeInstance != null)
                CubeRibbonDialog.MainCubeInstance.Close();
        }

        public static bool FireIdleEvent()
        {
            // Raises the idle event and returns its bool.
            return StrakonEvents.FireIdle();
        }

        public static bool ShowCadCamSettingsDialog()
        {
            return CadCamSettings.ShowDialog();
        }

        public static bool ShowSlabSettingsModelDialog(int mode, ref SlabData slabdata)
        {
            // The standard length unit is looked up on each call and passed with the mode and the
            // data.
            return SlabSettingsModel.ShowDialog(StrakonUnit.GetStandardLengthUnit(), mode, slabdata);
        }

        public static bool ShowMeshWeldPointSettingsDialog()
        {
            return MeshWeldPointSettings.ShowDialog();
        }

        public static bool ShowSynonymsModelDialog()
        { 
            return SynonymsModel.ShowDialog();
        }

        public static void ShowSynonymDataDialog(string title, string entryName, ref string synonym)
        {
            // synonym goes in and comes back by ref.
            var dlg = new SynonymDataDialog();
            dlg.ShowSynonymDataDialog(title, entryName, ref synonym);
        }

        public static void ShowInputUnitsDialog()
        {
       
            // Shows the input units model with no parameters and no result.
            InputUnitsModel.ShowDialog();
        }


        public static bool ShowFlexStairWellDialogExp(ref string path, bool update, IntPtr applicationPtr)
        {
             // The well stair and the ramp take no ExternallyBlockedData. The three stair models
             // below each get a new one.
             return StairWell.ShowDialog(ref path, update, applicationPtr);
        }
        public static bool ShowFlexStairStraightDialogExp(ref string path, bool update, IntPtr applicationPtr)
        {
            // path comes back by ref, and a new ExternallyBlockedData object is made for each
            // call.
            return FlexStairStraightModel.ShowDialog(ref path, update, new ExternallyBlockedData(), applicationPtr);
        }
        public static bool ShowFlexStairSingleWinderDialogExp(ref string path, bool update, IntPtr applicationPtr)
        {
            return FlexStairSingleWinderModel.ShowDialog(ref path, update, new ExternallyBlockedData(), applicationPtr);
        }

        public static bool ShowFlexStairDoubleWinderDialogExp(ref string path, bool update,IntPtr applicationPtr)
        {
            return FlexStairDoubleWinderModel.ShowDialog(ref path, update,new ExternallyBlockedData(), applicationPtr);

        }
        public static void UpdateFlexStairGetDrawingDecoration(string flexStairPath, int perspective, bool showFinishing, int iStory, int iDimensionStyle, bool forCubeModel, ref string decorationPath, ref int iret)
        {
            // decorationPath and iret come back by ref. All other values are passed on in order.
            FlexStairUpdater.UpdateFlexStairGetDrawingDecoration(flexStairPath, perspective, showFinishing, iStory, iDimensionStyle, forCubeModel, ref decorationPath, ref iret);
        }

        public static bool GetFlexStairType(string flexStairPath, ref string stairType)
        {
            // The stair queries go straight to the Stairs service and show no dialog.
            return Services.Stairs.GetStairType(flexStairPath, ref stairType);
        }

        public static bool GetFlexMultiStairChildren(string parentMultiStairPath, out string[] childStairPaths)
        {
            return Services.Stairs.GetMultiStairChildren(parentMultiStairPath, out childStairPaths);
        }

        public static bool GetFlexMultiStairStories(string parentMultiStairPath, out string[] childStoryNames, out string[] childStoryPaths, out double[] childStoryOffsets, out double[] childStoryHeights)
        {
            // The four story arrays are assigned by the service through out.
            return Services.Stairs.GetMultiStairStories(parentMultiStairPath, out childStoryNames, out childStoryPaths, out childStoryOffsets, out childStoryHeights);
        }

        public static bool ShowRampDialogExp(ref string path, bool update, IntPtr applicationPtr)
        {
            return RampInput.ShowDialog(ref path, update, applicationPtr);
        }

        public static bool ShowSlabReinforcementBendingShapeDialog(ref int selected)
        {
            // Same table-select pattern as the other shape and style pickers.
            var dlg = new Fensarex.StrakonDialogs.TableSelect.SlabReinforcementBendingShapeDialog(); 
            return TableSelectDialog.ShowTableSelectDialog(dlg, ref selected);
            
        }

        public static void ShowDrawingSelectDialog(int itemWidthLimit, int itemHeightLimit, int selectionMode,
                                                   bool allowTempMultiSelect, string[] locations, string[] texts,
                                                   string[] tooltipTexts, int[] tags, ref int[] selectedTags)
        {
            // The host's drawing background is BGR and is converted to a Color for the thumbnails.
            System.Drawing.Color bgColor = Color.FromArgb(StrakonColor.ColorFromBgr(Services.Strakon.GetDrawingBackground()).ToArgb());
            DrawingSelectDialog.ShowDrawingSelectDialog(itemWidthLimit, itemHeightLimit, bgColor, selectionMode,
                                                        allowTempMultiSelect, locations, texts, tooltipTexts, tags,
                                                        ref selectedTags, 0);
        }
        /// <summary>
        /// Entries before firstIndexAllowedForRemove cannot be removed. ShowDrawingSelectDialog
        /// passes 0, so every entry there may be removed.
        /// </summary>
        public static void ShowDrawingSelectRestrictedDeleteDialog(int itemWidthLimit, int itemHeightLimit, int selectionMode,
                                                                   bool allowTempMultiSelect, string[] locations, string[] texts,
                                                                   string[] tooltipTexts, int[] tags, ref int[] selectedTags, int firstIndexAllowedForRemove)
        {
            // The background color is built the same way as in ShowDrawingSelectDialog.
            System.Drawing.Color bgColor = Color.FromArgb(StrakonColor.ColorFromBgr(Services.Strakon.GetDrawingBackground()).ToArgb());
            DrawingSelectDialog.ShowDrawingSelectDialog(itemWidthLimit, itemHeightLimit, bgColor, selectionMode,
                                                        allowTempMultiSelect, locations, texts, tooltipTexts, tags,
                                                        ref selectedTags, firstIndexAllowedForRemove);
        }

        public static void ShowReferenceViewDialog()
        {
            ReferenceViewModel.ShowDialog();
        }
        public static void BeginDrawingStatisticsDialog(string title)
        {
            // A second Begin while a window is open is ignored, and the existing window keeps its
            // content.
            if (_dlgAct == null)
            {
                _dlgAct = DrawingStatistics.ShowBeginDrawingStatistics(title);
            }
        }

        public static void AddDrawingStatisticsSegmentData(int[] seg)
        {
            if (_dlgAct != null)
            {
                // The Add calls do nothing when no statistics window is open.
                DrawingStatistics.AddSegment(_dlgAct, seg);
            }
        }

        public static void AddDrawingStatisticsPositionData(string[] txt, int[] max, int[] exist)
        {
            if (_dlgAct != null)
            {
                // The three arrays are passed on together, unchanged.
                DrawingStatistics.AddPosition(_dlgAct, txt, max, exist);
            }
        }

        public static void AddDrawingStatisticsInfo(string[] sText)
        {
            if (_dlgAct != null)
            {
                DrawingStatistics.AddInfo(_dlgAct, sText);
            }
        }

        public static void SetVisibilityDrawingStatisticDialog(bool isVisible)
        {
            // Visibility can be toggled only while a window exists.
            if (_dlgAct == null)
                return;
            else
                _dlgAct.Visible = isVisible;
        }

        /// <summary>
        /// The reference is cleared in all cases, so the next Begin call opens a new window.
        /// </summary>
        public static void EndDrawingStatisticsDialog()
        {
            if (_dlgAct != null)
            {
                // The finish call takes the field by ref, so it can clear it before the line below
                // does.
                DrawingStatistics.ShowReadyDrawingStatistics(ref _dlgAct);
            }
            _dlgAct = null;
        }

        public static bool ShowSynonymSelectDialog(string[] synonyms, string[] paths, ref int indexSelected)
        {
            // indexSelected comes back by ref.
            return SynonymSelectDialog.ShowSynonymSelectDialog(synonyms, paths, ref indexSelected);
        }

        public static bool ShowAdminDialog(int adminType, int selectionMode, int optFlag, ref string workspace, ref int sourceType, AdminEntry entry)
        {
            // workspace and sourceType come back by ref, and only AdminRet_OK counts as success.
            return AdminModelActivator.ActivateAdminModelAndShowAdminDialog(adminType, selectionMode, optFlag, ref workspace, ref sourceType, entry) == (int)AdminResult.AdminRet_OK;
        }

        /// <summary>
        /// On OK the drawing name is taken from the first group of the entry, so the entry must
        /// contain at least one group.
        /// </summary>
        public static bool ShowReferenceViewAdminDialog(int selectionMode, ref string workspace, ref string drawingName, AdminEntry entry)
        {
            // sourceType starts at 0 and is not returned to the caller.
            int sourceType = 0;
            if (AdminModelActivator.ActivateAdminModelAndShowAdminDialog((int)AdministrationTypes.ReferenceView, selectionMode, (int)EnumOptFlags.NothingSpecial, ref workspace, ref sourceType, entry) == (int)AdminResult.AdminRet_OK)
            {
                drawingName = entry.Groups[0].Text;
                return true;
            }
            return false;
        }

        public static bool ShowSelectSetsForNextDrawingDialog()
        {
            return SelectSetsForNextDrawingModel.ShowDialog();
        }

        public static bool ShowPrefabAsCorrectionDialog(int elementType, PrefabAsCorrection values)
        {
            // elementType is cast to the mode enum and routed to the typed overload.
            return ShowPrefabAsCorrectionDialog((PrefabAsCorrectionModel.Mode)elementType, values);
        }

        public static bool ShowPrefabSettingsDialog(int elementType)
        {
            // The host's prefab element type maps to the Prefab mode. Any other type is cast to
            // the mode enum directly.
            return ShowPrefabSettingsDialog(elementType == (int)RuntimeEditElementTypes.Prefab ? PrefabSettingsModel.Mode.Prefab : (PrefabSettingsModel.Mode)elementType);
        }

        public static bool ShowRtfEditorDialog(ref TextData rtf, ref double proposedWidth,
            ref double proposedHeight)
        {
            // All three values go through by ref.
            return RtfEditorDialog.ShowRtfEditorDialog(ref rtf, ref proposedWidth, ref proposedHeight);
        }

        /// <summary>
        /// The size is computed in float, so the doubles lose precision on the way through. Both
        /// values are written back whether or not they changed.
        /// </summary>
        public static void CalculateContentSize(TextData rtf, ref double proposedWidth, ref double proposedHeight)
        {
            // For example, 123.456789012 becomes about 123.45679 as a float, and that rounded
            // value comes back.
            float fWidth = (float)proposedWidth;
            float fHeight = (float)proposedHeight;

            // Both sizes go in and come back by ref.
            ContentSizeCalculator.Instance.CalculateContentSize(rtf, ref fWidth, ref fHeight);

            proposedWidth = fWidth;
            proposedHeight = fHeight;
        }

        public static void MeasureContent(TextData rtf, out double contentWidth, out double contentHeight)
        {
            // Only measures the content. Nothing from the input sizes is used.
            float fWidth, fHeight;
            ContentSizeCalculator.Instance.MeasureContent(rtf, out fWidth, out fHeight);
            contentWidth = fWidth;
            contentHeight = fHeight;
        }

        
        /// <summary>
        /// The same dpi is used for both axes. It returns false and leaves the arrays untouched
        /// when no positions come back.
        /// </summary>
        public static bool GetCharacterPositions(string rtf, double width, double height, int dpi, ref int[] xValues, ref int[] yValues)
        {
            // The string is wrapped as TextData with the Rtf stream type, so the calculator reads
            // it as RTF.
            TextData richTextData = new TextData() {Type = (int)RichTextLexer.StreamType.Rtf, Data = rtf };
            Point[] charPositions = null;

            // charPositions starts as null and is filled by ref. dpi is passed for both axes.
            ContentSizeCalculator.Instance.GetCharacterPositions(richTextData, width, height, dpi, dpi, ref charPositions);

            if (charPositions == null || charPositions.Length == 0)
                return false;

            
            // Array.CreateInstance with typeof(int) gives plain int arrays, the same as new
            // int[n], sized to the returned positions.
            xValues = (int[])Array.CreateInstance(typeof(int), charPositions.Length);
            yValues = (int[])Array.CreateInstance(typeof(int), charPositions.Length);

            for (int i = 0; i < charPositions.Length; i++)
            {
                xValues[i] = charPositions[i].X;
                yValues[i] = charPositions[i].Y;
            }

            return true;
        }

        public static bool ShowPenSelectDialog(int nploPenNumber, double[] penWeight, int[] penColor, ref int selectedPenNumber)
        {
            // Weights and colors are copied into lists, and selectedPenNumber comes back by ref.
            return PenSelectDialog.ShowDialog(nploPenNumber, penWeight.ToList(), penColor.ToList(),
                ref selectedPenNumber);
        }

        public static bool ShowPenDefinitionDialog(string driverPath, int nploPenNumber, ref int selectionPenColor,
            ref double[] penWidth, ref int[] penColor, ref int[] penHelpWindowColor)
        {
            // The three arrays become lists and are copied back after the dialog whatever its
            // result, so the caller always gets new arrays.
            var penWidthList = penWidth.ToList();
            var penColorList = penColor.ToList();
            var penHelpWindowColorList = penHelpWindowColor.ToList();
            var dlgResult = PenDefinitionDialog.ShowDialog(driverPath, nploPenNumber, ref selectionPenColor,
                ref penWidthList, ref penColorList, ref penHelpWindowColorList);
            penWidth = penWidthList.ToArray();
            penColor = penColorList.ToArray();
            penHelpWindowColor = penHelpWindowColorList.ToArray();
            return dlgResult;
        }

        public static bool ShowBuiltInPartsSettingsDialog()
        {
            // This overload fixes the mode to BuiltInPartsSettings.
            return BuiltInPartsSettingsModel.ShowDialog(BuiltInPartsSettingsModel.Mode.BuiltInPartsSettings);
        }

        /// <param name="elementType">
        /// RuntimeEditElementTypes renamed to StrakonToolboxElementTypes
        /// <seealso cref="StrakonToolboxElementsMap.MaxElementTypeNumber"/>
        /// </param>
        public static bool ShowBuiltInPartsListSettingsDialog(int elementType)
        {
            // Element type 4 opens the element list settings and type 2 the built-in parts list
            // settings. Any other type returns false without a dialog.
            var mode = BuiltInPartsSettingsModel.Mode.BuiltInPartsListSettings;
            if (elementType == 4)
            {
                mode = BuiltInPartsSettingsModel.Mode.EleListSettings;
            }
            else if (elementType != 2)
            {
                return false;
            }

            // Reached only for types 2 and 4.
            return BuiltInPartsSettingsModel.ShowDialog(mode);
        }

        public static bool ShowPathsForOutPutDataDialog()
        {
            return PathsForOutPutDataModel.ShowDialog();
        }

        public static bool ShowSteelConstructionSettingsDialog(string[] names, ref int[] numbers)
        {
            // numbers is replaced only when the model reports success.
            var numberList = numbers.ToList();
            if (SteelConstructionSettingsModel.ShowDialog(names.ToList(), ref numberList))
            {
                numbers = numberList.ToArray();
                return true;
            }

            return false;
        }

        public static bool ShowTextManagerDialog(int mode, ref string[] texts, int maxCharacters)
        {
            // texts is replaced only on success. On failure the caller keeps its array.
            var textList = texts.ToList();
            if (TextManagerDialog.ShowDialog(mode, ref textList, maxCharacters))
            {
                texts = textList.ToArray();
                return true;
            }

            return false;
        }

        /// <summary>
        /// The lengths pass through float for the dialog. They are written back only on OK, while
        /// overlappingStyle is passed by ref straight through.
        /// </summary>
        public static bool ShowOverlapLengthDialog(ref double bearingJointInBearingDirection, ref double bearingJointInCrossingDirection, ref double spacerJoint, ref int overlappingStyle)
        {
            // The three lengths are narrowed to float for the model, and overlappingStyle stays an
            // int.
            float bearingJointInBearingDir = (float)bearingJointInBearingDirection;
            float bearingJointInCrossingDir = (float)bearingJointInCrossingDirection;
            float spacerJointLocal = (float)spacerJoint;

            bool ok = OverlapLengthModel.ShowDialog(ref bearingJointInBearingDir, ref bearingJointInCrossingDir, ref spacerJointLocal, ref overlappingStyle);
            if (ok)
            {
                bearingJointInBearingDirection = bearingJointInBearingDir;
                bearingJointInCrossingDirection = bearingJointInCrossingDir;
                spacerJoint = spacerJointLocal;
            }
            return ok;
        }

        public static bool ShowScheduleExportToExcelSettingsDialog()
        {
            // Shows the settings model without arguments.
            return ScheduleExportToExcelSettingsModel.ShowDialog();
        }

        /// <summary>
        /// Gibt bei gegebenem Dateinamen einen gültigen Dateinamen der bisherigen Namensgebung folgend zurück.
        /// </summary>
        /// <param name="fileName">Absoluter Dateiname inklusive Dateierweiterung</param>
        public static string GetProposedFileName(string fileName)
        {
            // A name that does not exist yet is returned unchanged. Otherwise a counter is added
            // before the extension until a free name is found. For example, if plan.kon and "plan
            // (1).kon" exist, the result is "plan (2).kon" in the same folder.
            FileInfo fi = new FileInfo(fileName);
            if (!fi.Exists) return fileName;

            int nCounter = 1;
            // The extension is cut from the end of the name. For example, plan.kon with extension
            // .kon gives plan, and a name without an extension stays whole.
            string fileNameWithoutPath = fi.Name.Remove(fi.Name.Length - fi.Extension.Length);
            string resultFileNameWithPath = string.Empty;

            // The loop ends only when a free name is found, trying (1), (2) and so on.
            while (string.IsNullOrEmpty(resultFileNameWithPath))
            {
                // The folder and the name are joined with a backslash, so the result uses Windows
                // separators.
                resultFileNameWithPath = fi.Directory.FullName + "\\" + fileNameWithoutPath + " (" + nCounter.ToString() + ")" + fi.Extension;

                if (File.Exists(resultFileNameWithPath))
                {
                    nCounter += 1;
                    resultFileNameWithPath = string.Empty;
                }
            }
            return resultFileNameWithPath;
        }

        public static bool ShowElementDataCorrectionDialog(int mode, ElementData data)
        {
            // mode is cast to the model's Mode, and an empty string goes as the third argument.
            return ElementDataCorrectionModel.ShowDialog((ElementDataCorrectionModel.Mode)mode, data, "");
        }

        public static bool ShowLineSettingsDialog()
        {
            var data = new ElementData();
            // A fresh ElementData typed as Line opens the correction model in Input mode, with no
            // existing element behind it.
            data.Type = (int)ElementDataCorrectionModel.ElementType.Line;
            return ElementDataCorrectionModel.ShowDialog(ElementDataCorrectionModel.Mode.Input, data, "");
        }

        public static bool ShowTextCorrectionDialog(int mode, Fensarex.StrakonInterfaces.DialogConfiguration.TextData data)
        {
            // Same cast-and-forward pattern for text data.
            return TextCorrectionModel.ShowDialog((TextCorrectionModel.Mode)mode, data, "");
        }
        public static bool ShowLeadingTextSettingsDialog()
        {
            // Shows the settings model without arguments.
            return LeadingTextSettingsModel.ShowDialog();
        }

        public static bool ShowBendingShapesInputDialog(string bendingShape, ref double[] lengths, ref int[] identifiers, double[] favorites)
        {
            // lengths and identifiers are copied back whatever the dialog returns. favorites goes
            // in as a list.
            var lengthList = lengths.ToList();
            var identifierList = identifiers.ToList();
            var result = BendingShapesInput.ShowDialog(bendingShape, ref lengthList, ref identifierList, favorites.ToList());
            lengths = lengthList.ToArray();
            identifiers = identifierList.ToArray();
            return result;
        }

        public static bool ShowPartTypeAdminDialog(PartTypeList data)
        {
            return PartTypeAdministrationDialog.ShowDialog(data);
        }

        public static bool ShowPrefabCorrectionDialog(int mode, PrefabCorrectionData data)
        {
            // mode is cast to the model's Mode.
            return PrefabCorrectionModel.ShowDialog((PrefabCorrectionModel.Mode)mode, data);
        }

        public static bool ShowSubMacroItemsSettingsDialog()
        {
            return SubMacroItemsSettingsModel.ShowDialog();
        }

        public static bool ShowMeshLayingLayoutDialog(LayoutList meshLayoutValues)
        {
            // meshLayoutValues is a value parameter of this method, so if the model replaces it
            // through ref, that new object stays inside this method.
            return MeshLayingLayoutModel.ShowDialog(ref meshLayoutValues);
        }

        public static bool ShowDimensionsSettingsDialog(int dimensionType)
        {
            // The dimension type is cast to the model's settings type.
            return DimensionsSettingsModel.ShowDialog((DimensionsSettingsModel.DimensionSettingsType)dimensionType);
        }

        public static bool ShowStraightDimensionCorrectionDialog(int mode, StraightDimensionData data)
        {
            // An empty string goes as the third argument for the straight dimension only.
            return StraightDimensionCorrectionModel.ShowDialog((StraightDimensionCorrectionModel.Mode)mode, data,"");
        }

        public static bool ShowArcDimensionCorrectionDialog(int mode, ArcDimensionData data)
        {
            return ArcDimensionCorrectionModel.ShowDialog((ArcDimensionCorrectionModel.Mode)mode, data);
        }

        public static bool ShowRadialDimensionCorrectionDialog(int mode, RadialDimensionData data)
        {
            return RadialDimensionCorrectionModel.ShowDialog((RadialDimensionCorrectionModel.Mode)mode, data);
        }

        public static bool ShowPrefabItemNumberingSettingsDialog()
        {
            return PrefabItemNumberingSettingsModel.ShowDialog();
        }

        public static bool ShowStandardGridViewDialog(string title, Table table, double[] widthInPercent,
            int startColumnIndex)
        {
            // The host counts columns from 1 and the dialog from 0. For example, 1 becomes 0.
            var autoColumnIndex = startColumnIndex - 1;
            return StandardGridViewDialog.ShowDialog(title, table, widthInPercent, autoColumnIndex);
        }
        public static bool ShowLineAttributesDialogNew(int mode, string filename, bool wallParts, int wallPartsActive,
            string[] names, ref string[] descriptions, ref int[] pens, ref int[] lineTypes)
        {
            // Descriptions, pens and line types are copied into lists and replace the caller's
            // arrays only on success.
            var descriptionList = new List<string>(descriptions);
            var pensList = new List<int>(pens);
            var lineTypeList = new List<int>(lineTypes);
            var dlg = new LineAttributesDialog();
            var result = dlg.ShowDialog(mode, filename, wallParts, wallPartsActive, names.ToList(), ref descriptionList, ref pensList,
                                        ref lineTypeList);
            if (result)
            {
                descriptions = descriptionList.ToArray();
                pens = pensList.ToArray();
                lineTypes = lineTypeList.ToArray();
            }
            return result;
        }

        public static bool ShowMeshDifferenceListDialog(Table differenceListData, string filePath, string filename)
        {
            var dlg = new MeshDifferenceListDlg();
            // The table and the two path parts go to a fresh dialog.
            return dlg.ShowDialog(differenceListData, filePath, filename);
        }

        public static bool ShowProjectSteelSumSettingsModelDialog()
        {
            return ProjectSteelSumSettingsModel.ShowDialog();
        }

        /// <summary>
        /// The hint for an empty list is only a notice, and the dialog still opens. Material names
        /// must be unique, because Dictionary.Add throws on a duplicate key.
        /// </summary>
        public static bool ShowIfcMaterialDialog(List<string> ifcMaterials, List<int> materialIds, ref int defaultMaterial)
        {
            if (ifcMaterials.Count == 0)
            {
                NotifyDialog.ShowMessage(Strings.MessageBox_Hint,
                    IfcMaterialStrings.NoneMaterialMessage,
                    NotifyButtonSet.Ok);
            }

            // Materials are collected into a dictionary keyed by name for the dialog.
            var dict = new Dictionary<string, int>();
            // materialIds is cleared and refilled with one id per material, in the dictionary's
            // enumeration order. This happens whatever way the dialog closes.
            materialIds.Clear();
            foreach (var item in ifcMaterials)
            {
                // Every material starts with id 0, so a material the dialog leaves alone comes
                // back as 0.
                dict.Add(item, 0);
            }

            // defaultMaterial comes back by ref.
            bool dialogResultOkPressed = IfcMaterialModel.ShowDialog(dict, ref defaultMaterial);

            foreach (var matId in dict.Values)
            {
                materialIds.Add(matId);
            }

            return dialogResultOkPressed;
        }

        public static void ShowUrlName(string url_name)
        {
            // The string is handed to Process.Start, which opens it with the program the system
            // has registered for it.
            System.Diagnostics.Process.Start(url_name);
        }
        
        public static bool ShowThermoWallSettingsDialog(int mode, ThermoWallData thermowalldata, DoubleWallData doublewalldata)
        {
            // mode is cast to the model's Mode, and both wall data objects are passed on.
            return ThermoWallSettingsModel.ShowDialog((ThermoWallSettingsModel.Mode)mode, thermowalldata, doublewalldata);
        }

        public static bool ShowWorldCoordinateSystemDialog(WorldCoordinateSystemData data)
        {
            return WorldCoordinateSystemModel.ShowDialog(data);
        }

        /// <summary>
        /// The coordinate arrays are replaced only when the dialog returned all three lists.
        /// Otherwise the caller's arrays stay as they were.
        /// </summary>
        public static bool ShowWorldCoordinatesDialog(ref double[] xCoordinates, ref double[] yCoordinates, ref double[] zCoordinates)
        {
            var xList = new List<double>();
            var yList = new List<double>();
            var zList = new List<double>();

            // The lists start empty and are passed by ref, so the dialog can set them to null. The
            // null check below covers that case.
            bool result = WorldCoordinatesDialog.ShowDialog(ref xList, ref yList, ref zList);
            if (xList != null && yList != null && zList != null)
            {
                xCoordinates = xList.ToArray();
                yCoordinates = yList.ToArray();
                zCoordinates = zList.ToArray();
            }
            return result;
        }

        public static bool ShowWorldCoordinateSettingsDialog(int presentCRS)
        {
            // presentCRS is passed on as given.
            return WorldCoordinateSettingsModel.ShowDialog(presentCRS);
        }

        public static bool ShowAdminPrintModelDialog()
        {     
            return AdminPrintModel.ShowDialog();
        }
        
        public static bool ShowCraneAdminDialog()
        {
            return CraneAdminDialog.ShowAdminDialog();
        }

        public static bool ShowCraneSelectionDialog(ref string selectedCrane)
        {
            // selectedCrane comes back by ref.
            return CraneAdminDialog.ShowSelectionDialog(ref selectedCrane);
        }

        /// <summary>
        /// The pool is cleared and refilled only on OK. On cancel, or when administration is
        /// forbidden, the pool is left untouched.
        /// </summary>
        public static bool ShowPropertyPoolAdminDialog(IntPtr editorPtr, IntPtr poolPtr)
        {
            if (StrakonPackages.IsAdministrationForbidden())
                return false;

            // The editor supplies the metadata provider, and the pool pointer supplies the pool
            // whose entries are edited.
            var providersEditor = Editor.Editor.FromRawPointer(editorPtr);
            var metadataProvider = providersEditor.GetPropertyMetadataProvider();
            var poolEditor = Editor.PropertyPool.FromRawPointer(poolPtr);
            var propertyEntries = poolEditor.GetPropertyEntries();
            if (!PropertyPoolAdminDialog.ShowAdminDialog(metadataProvider, ref propertyEntries))
                return false;
            // The pool is cleared before the edited entries are added back, so entries removed in
            // the dialog are gone and the pool takes the dialog's order.
            poolEditor.Clear();
            foreach (var property in propertyEntries)
            {
                poolEditor.AddPropertyEntry(property);
            }
            return true;
        }

        public static void ShowAnnotationAdminDialog(IntPtr editorPtr, IntPtr poolPtr)
        {
            var providersEditor = Editor.Editor.FromRawPointer(editorPtr);
            var metadataProvider = providersEditor.GetPropertyMetadataProvider();
            var poolEditor = Editor.PropertyPool.FromRawPointer(poolPtr);
            // Here the model receives the pool itself and does any writing on its own.
            AnnotationAdminModel.ShowDialog(metadataProvider, poolEditor);
        }

        /// <summary>
        /// Reads &lt;cranes folder&gt;\&lt;name&gt;.kra. Each non-empty line should hold a radius
        /// and a load separated by spaces, for example "12.5 3400". Lines with a different token
        /// count are skipped. If the folder or file is missing, empty arrays are returned.
        /// </summary>
        public static void ReadCraneProperties(string craneName, out double[] radii, out double[] loads)
        {
            string dirCranes;
            // The cranes folder comes from the host's system path lookup.
            Services.Strakon.GetSystemPath(false, "cranes", "", out dirCranes);
            if (!Directory.Exists(dirCranes))
            {
                radii = new double[0];
                loads = new double[0];
                return;
            }
            // For example, the name LK60 gives LK60.kra inside the cranes folder.
            string fileName = dirCranes + @"\" + craneName + ".kra";
            if (!File.Exists(fileName))
            {
                radii = new double[0];
                loads = new double[0];
                return;
            }

            string[] lines = File.ReadAllLines(fileName);
            string line;
            List<double> row = new List<double>();
            List<double> radiiList = new List<double>();
            List<double> loadsList = new List<double>();
            foreach (var x in lines)
            {
                // Leading and trailing whitespace is trimmed before the empty-line check.
                line = x.Trim();
                if (line == "") continue;
                row.Clear();
                // Splitting on single spaces leaves empty tokens between runs of spaces, and those
                // are skipped, so "12.5   3400" still gives two numbers.
                foreach (var token in line.Split(' '))
                {
                    if (token == "") continue;
                    // The file takes a decimal point whatever the thread's culture. A non-numeric
                    // token throws.
                    row.Add(Double.Parse(token, CultureInfo.InvariantCulture));
                }
                // For example, "12.5 3400 7" has three tokens and is dropped, while "12.5 3400"
                // adds 12.5 to radii and 3400 to loads.
                if (row.Count != 2) continue;
                radiiList.Add(row[0]);
                loadsList.Add(row[1]);
            }
            radii = radiiList.ToArray();
            loads = loadsList.ToArray();
        }

        public static void ConvertWmfToPng(string pathToWmf, string pathToPng)
        {
            // A missing source file is ignored silently and no PNG is written.
            if (!File.Exists(pathToWmf)) return;
            // The image is loaded from the path and disposed at the end.
            var im = Image.FromFile(pathToWmf);
            // The metafile is drawn onto a bitmap of its size, which is saved: libgdiplus cannot
            // encode a metafile itself.
            using (var bmp = new Bitmap(im.Width, im.Height))
            {
                using (var g = Graphics.FromImage(bmp))
                {
                    // libgdiplus plays a WMF in twips (1440 units an inch) at the screen's resolution,
                    // whatever its own units an inch and the rectangle: on Mono a unit is scaled back to a pixel.
                    if (Type.GetType("Mono.Runtime") != null)
                        g.ScaleTransform(1440 / g.DpiX, 1440 / g.DpiY);
                    // The image is drawn at its own width and height from the top-left corner.
                    g.DrawImage(im, 0, 0, im.Width, im.Height);
                }
                // The bitmap is saved as PNG under the target path.
                bmp.Save(pathToPng, System.Drawing.Imaging.ImageFormat.Png);
            }
            im.Dispose();
        }

        public static int ShowPdfPropertiesDialog(PDFProperties pdfProperties)
        {
            return PdfPropertiesModel.ShowDialog(pdfProperties);
        }

        public static void ShowReinforcementListDialog(Table reinforcementData, ref double payload)
        {
            // payload goes in and comes back by ref.
            ReinforcementListDialog.ShowDialog(reinforcementData, ref payload);
        }

        public static void ShowMeshListDialog(Table meshData, ref double payload)
        {
            MeshListDialog.ShowDialog(meshData, ref payload);
        }
        
        public static bool ShowLapLengthCorrectionDialog(double maxBarLength, ref int joggleOverlap, ref double[] barLengths, ref double[] lapLengths, ref int buttonNumber)
        {
            var dlgContext = new OverLapLengthCorrectionDialogStrakonInterface();
            var barLengthList = barLengths.ToList();
            var lapLengthList = lapLengths.ToList();
            // The bar and lap lengths go in as lists and are copied back only on success.
            // joggleOverlap and buttonNumber come back by ref in any case.
            var result = LapLengthCorrectionDialog.ShowDialog(dlgContext, maxBarLength, ref joggleOverlap, ref barLengthList, ref lapLengthList, ref buttonNumber);
            if (result)
            {
                barLengths = barLengthList.ToArray();
                lapLengths = lapLengthList.ToArray();
            }
            return result;
        }

        /// <summary>
        /// The host uses 1-based row and column numbers and the dialog uses 0-based ones. For
        /// example, row 1 becomes 0 and is turned back into 1 on the way out. Nothing is written
        /// back on cancel.
        /// </summary>
        public static bool ShowLayingAreaCorrectionDialog(ref double[] lengths, ref double[] ironDistances, ref double[] areaDistances, ref int buttonNumber, bool withoutDeleteAreaButton, bool withoutNextFromToAreaButton, ref int row, ref int column)
        {
            var dlgContext = new LayingAreaCorrectionDialogStrakonInterface();
            // The context object carries the arrays and the indexes into the dialog and back out.
            dlgContext.ButtonNumber = buttonNumber;
            dlgContext.Lengths = lengths;
            dlgContext.IronDistances = ironDistances;
            dlgContext.AreaDistances = areaDistances;
            dlgContext.RowNumber = row - 1;
            dlgContext.ColumnNumber = column - 1;
            var result = LayingAreaCorrectionDialog.ShowDialog(dlgContext, withoutDeleteAreaButton, withoutNextFromToAreaButton);
            if (result)
            {
                buttonNumber = dlgContext.ButtonNumber;
                lengths = dlgContext.Lengths;
                ironDistances = dlgContext.IronDistances;
                areaDistances = dlgContext.AreaDistances;
                row = dlgContext.RowNumber + 1;
                column = dlgContext.ColumnNumber + 1;
                return true;
            }
            return false;
        }

        public static bool ShowDatumLevelCorrectionDialog(int mode, DatumLevelData data)
        {
            return DatumLevelCorrectionModel.ShowDialog((DatumLevelCorrectionModel.Mode)mode, data, "");
        }

        public static bool ShowMaterialAndScaleDependentSettingsDialog(int mode, MaterialAndScaleData data)
        {
            return MaterialAndScaleDependentSettingsModel.ShowDialog(mode, data);
        }

        public static bool ShowDateSelectionDialog(ref string date)
        {
            return DateSelectionDialog.ShowDialog(ref date);
        }

        public static bool ShowEditDrawingIndexDialog(int indexNumber, IndexList list)
        {
            return EditDrawingIndexDialog.ShowDialog((EditDrawingIndexDialog.IndexNumber)indexNumber, list);
        }

        public static int ShowDwgExportSettingsDialog(int mode, StrakonToDxfSettings data, bool publishMode, int publishType, bool femPreprocessor)
        {
            // The bool is mapped to one of two ExecuteResult codes: SaveLastUsedDtaFile for true
            // and NoResult for false.
            return DwgExportSettingsModel.ShowDialog((DwgExportSettingsModel.Mode)mode, data, publishMode, publishType, femPreprocessor)
                       ? (int)DwgExportSettingsModel.ExecuteResult.SaveLastUsedDtaFile
                       : (int)DwgExportSettingsModel.ExecuteResult.NoResult;
        }

        public static bool ShowDwgImportSettingsDialog(int mode, DxfToStrakonSettings settings, int userNumber)
        {
            // mode is cast to the import model's Mode.
            return DwgImportSettingsModel.ShowDialog((DwgImportSettingsModel.Mode) mode, settings, userNumber);
        }

        public static bool ShowDwgExportTranslationFileSettingsDialog()
        {
            return DwgTranslationFileSettingsModel.ShowExportDialog();
        }

        public static bool ShowDwgImportTranslationFileSettingsDialog(ref string dtaFilePath, ref string actualDtaFileName)
        {
            // Both names come back by ref.
            return DwgTranslationFileSettingsModel.ShowImportDialog(ref dtaFilePath, ref actualDtaFileName);
        }

        public static bool ShowDwgImportTranslationFileDialog(string dtaFilePath, string actualDtaFileName, ImportTranslationFileLinesList lineTranslations,
                                                              ImportTranslationFilePensList penTranslations, ImportTranslationFileFontsList fontTranslations,
                                                              ImportTranslationFileLayersList layerTranslations)
        {
            // The four translation lists are handed to the import dialog together.
            return DwgTranslationFileSettingsModel.ShowImportDialog(dtaFilePath, actualDtaFileName, lineTranslations, penTranslations, fontTranslations, layerTranslations);
        }
        
        public static bool ShowDwgImportTranslationFileLinesDialog(string dtaFile, ImportTranslationFileLinesList lineTranslations)
        {
            return DwgImportTranslationFileLineDialog.ShowDialog(dtaFile, lineTranslations);
        }

        public static bool ShowDwgImportTranslationFilePensDialog(string dtaFile, ImportTranslationFilePensList penTranslations)
        {
            return DwgImportTranslationFilePenDialog.ShowDialog(dtaFile, penTranslations);
        }

        public static bool ShowDwgImportTranslationFileFontsDialog(string dtaFile, ImportTranslationFileFontsList fontTranslations)
        {
            return DwgImportTranslationFileFontDialog.ShowDialog(dtaFile, fontTranslations);
        }

        public static bool ShowDwgImportTranslationFileLayersDialog(string dtaFile, ImportTranslationFileLayersList layerTranslations)
        {
            return DwgImportTranslationFileLayerDialog.ShowDialog(dtaFile, layerTranslations);
        }

        public static bool ShowReinforcementListSettingsDialog(int mode)
        {
            // mode is cast to the model's Mode.
            return ReinforcementListSettingsModel.ShowDialog((ReinforcementListSettingsModel.Mode)mode);
        }

        public static bool ShowSandwichAnchor3DSettingsDialog(int producer)
        {
            // producer is cast to the model's Producer enum, and the 2D variant below does the
            // same.
            return SandwichAnchor3DSettingsModel.ShowDialog((SandwichAnchor3DSettingsModel.Producer) producer);
        }

        public static bool ShowSandwichAnchor2DSettingsDialog(int producer)
        {
            return SandwichAnchor2DSettingsModel.ShowDialog((SandwichAnchor2DSettingsModel.Producer)producer);
        }

        /// <summary>
        /// Duplicate defaults are dropped with their first occurrence kept in order. For example
        /// {8, 10, 8} becomes {8, 10}.
        /// </summary>
        public static bool ShowDiameterGroupsDialog(ref double[] diameterGroups, double[] defaultDiameters)
        {
            // diameterGroups is replaced only on OK.
            var diameterGroupsList = diameterGroups.ToList();
            var defaultList = new List<double>();
            foreach (var diameter in defaultDiameters.ToList())
            {
                if (!defaultList.Contains(diameter)) defaultList.Add(diameter);
            }
            if (DiameterGroupsDialog.ShowDialog(ref diameterGroupsList, defaultList))
            {
                diameterGroups = diameterGroupsList.ToArray();
                return true;
            }
            return false;
        }

        /// <summary>
        /// alignmentH 1 means right and 2 means center. 0 or any other value means left. The whole
        /// text is selected first, so the alignment applies to all paragraphs.
        /// </summary>
        public static void RtfTextAppend(TextData inputText, TextData outputText, string fontName, double fontSize, int fontR, int fontG, int fontB, int alignmentH)
        {
            // The RichTextBox is a temporary control used only to build RTF, and it is never
            // shown.
            var rtfBox = new RichTextBox();
            // The font size is narrowed to float for the Font constructor.
            rtfBox.Font = new Font(fontName, (float)fontSize);
            // inputText.Data is added through AppendText, which adds it as plain text.
            rtfBox.AppendText(inputText.Data);

            rtfBox.SelectAll();
            // Color.FromArgb with three values gives an opaque color. Each component must be 0 to
            // 255, or it throws.
            rtfBox.SelectionColor = Color.FromArgb(fontR, fontG, fontB);
            switch (alignmentH)
            {
                case 1:
                    rtfBox.SelectionAlignment = HorizontalAlignment.Right;
                    break;
                case 2:
                    rtfBox.SelectionAlignment = HorizontalAlignment.Center;
                    break;
                case 0:
                default:
                    rtfBox.SelectionAlignment = HorizontalAlignment.Left;
                    break;
            }

            // The box's content is read back as RTF into the output, and the type is set to match.
            outputText.Data = RtfEditor.GetRtf(rtfBox);
            outputText.Type = (int)RichTextLexer.StreamType.Rtf;
        }

        public static bool ShowMeshSelectionDialog(ref string selectedMesh)
        {
            var dlg = new MeshSelectionDialog();
            // The returned string replaces the caller's value whatever button closed the dialog.
            selectedMesh = dlg.ShowMeshSelectionDialog(selectedMesh);
            return dlg.DialogResult == DialogResult.OK;
        }

        /// <summary>
        /// The favourite's toolbar is copied to toolbar.tlb in the program directory. Its full path
        /// is recorded as the current *.tlb file in uniman.dat, and then the toolbar is shown. The
        /// default passed for a missing key is a single space.
        /// </summary>
        public static void ToolbarUserLoad(int tlbFavouritesNumber)
        {
            // For example, favourite 3 reads the key Tlb_File_3.
            var key = "Tlb_File_" + tlbFavouritesNumber;
            var toolbarPath = String.Empty;
            var strSettingsFilePath = Config.StrakonDirectory + @"\" + "uniman.dat";
            
            toolbarPath = Services.Profile.GetString(key, " ");

            if (toolbarPath != String.Empty)
            {
                try
                {
                    // Surrounding quotes from the profile value are removed before the path is
                    // used.
                    toolbarPath = toolbarPath.Trim('"');
                    // The new Toolbar is replaced by the read result on the next line.
                    var toolbar = new Toolbar();
                    toolbar = ToolbarConfigModel.ReadToolbar(toolbarPath);

                    // The copy is written to toolbar.tlb in the program directory.
                    ToolbarConfigModel.WriteToolbar(toolbar, System.IO.Path.Combine(Config.StrakonDirectory, "toolbar.tlb"));

                    var settings = new SysFile();
                    // An existing settings file is read first, so its other entries are kept when
                    // it is written back.
                    if (System.IO.File.Exists(strSettingsFilePath))
                    {
                        settings.Read(strSettingsFilePath);
                    }
                    settings.SetValue("*.tlb", "current_file", System.IO.Path.GetFullPath(toolbarPath));
                    settings.Write(strSettingsFilePath);

                    // The toolbar read from the favourite is handed to the host by ref.
                    Services.Strakon.ShowToolbar(ref toolbar);
                }
                catch (FileNotFoundException)
                {
                    // A missing file and a missing folder both show the same hint.
                    NotifyDialog.ShowMessage(Strings.MessageBox_Hint, Strings.FalseToolbarAdressMessage, NotifyButtonSet.Ok);
                }
                catch (DirectoryNotFoundException)
                {
                    NotifyDialog.ShowMessage(Strings.MessageBox_Hint, Strings.FalseToolbarAdressMessage, NotifyButtonSet.Ok);
                }
            }
            else
            {
                // An empty profile value shows the same hint as a missing file.
                NotifyDialog.ShowMessage(Strings.MessageBox_Hint, Strings.FalseToolbarAdressMessage, NotifyButtonSet.Ok);
            }
        }

        /// <summary>
        /// Thumbnails are 160×100. The images are disposed once the modal dialog closes. The chosen
        /// event id is returned, or 0 on cancel, so 0 cannot also serve as a real event id.
        /// </summary>
        public static int SelectImage(IntPtr[] mfhs, string[] imgNames, string caption, string[] descriptions,
            int[] eventIds, int preselectedId, int rowCount, int columnCount)
        {
            var mfhsLength = mfhs.Length;
            Image[] imageList = null;

            var texts = new List<string>();
            var tooltipTexts = new List<string>();
            var tags = new List<int>();

            var thumbnailWidth = 160;
            var thumbnailHeight = 100;
            // Metafile handles and names are turned into thumbnail images, with the resource
            // manager's GetObject passed as a lookup.
            imageList = GraphicTools.MetafileHandlersToImages(mfhs, imgNames, StrakonSelectImage.ResourceManager.GetObject, thumbnailWidth, thumbnailHeight);
            // The loop runs over the handle count, so descriptions and eventIds must be at least
            // that long. Each description is used as both text and tooltip.
            for (int i = 0; i < mfhsLength; ++i)
            {
                texts.Add(descriptions[i]);
                tooltipTexts.Add(descriptions[i]);
                tags.Add(eventIds[i]);
            }

            var selectImageDialog = new Fensarex.StrakonDialogs.TableSelect.SelectImageDialog() { Name = "SelectImageDialog", Text = caption };
            // columnCount sets the grid's columns, and the thumbnail size sets each cell.
            selectImageDialog.InitializeDialogParams(caption, columnCount, thumbnailWidth, thumbnailHeight, imageList.ToArray(), texts.ToArray(), tooltipTexts.ToArray(), tags.ToArray());

            // preselectedId goes in as the preselection and comes back by ref as the chosen event
            // id.
            var resultOk = TableSelectDialog.ShowTableSelectDialog(selectImageDialog, ref preselectedId);

            foreach (var img in imageList)
            {
                img.Dispose();
            }

            return resultOk ? preselectedId : 0;
        }

        /// <summary>
        /// The preview is shown non-modally through the intercepted form handler, and ClosePreview
        /// closes it. Every image gets the event id 0.
        /// </summary>
        public static void ShowPreview(IntPtr[] mfhs, string[] imgNames, string caption, string[] descriptions, int rowCount, int columnCount)
        {
            var thumbnailWidth = 160;
            var thumbnailHeight = 100;
            // The same 160×100 thumbnails are built as in SelectImage.
            Image[] imageList=GraphicTools.MetafileHandlersToImages(mfhs, imgNames, StrakonSelectImage.ResourceManager.GetObject, thumbnailWidth, thumbnailHeight);
            
            var selectImageDialog = new Fensarex.StrakonDialogs.TableSelect.SelectImageDialog() { Name = "PreviewImageDialog", Text = caption , Height=thumbnailHeight };
            // The descriptions serve as both texts and tooltips.
            selectImageDialog.InitializeDialogParams(caption, columnCount, thumbnailWidth, thumbnailHeight, imageList.ToArray(), descriptions, descriptions, new int[mfhs.Length]);
            // The form is shown without waiting, so the images stay alive after this method
            // returns.
            InterceptedFormHandler.ShowForm(selectImageDialog);
        }

        public static void ClosePreview()
        {
            InterceptedFormHandler.CloseForm();
        }

        public static bool ShowLocationPlanSettingsDialog(ItemMarking itemMarking, int mode)
        {
            return LocationPlanSettingsModel.ShowDialog(itemMarking, (LocationPlanSettingsModel.Mode)mode);
        }

        public static void GetSurfaceList(out SurfaceList surfaceList)
        {
            List<Surface> surfaces;
            int index;
            // The surfaces and the index are read without a dialog, and only the list is returned.
            SurfaceAdministrationDialog.ReadSurfaceList(out surfaces, out index);
            surfaceList = new SurfaceList();
            surfaceList.Items = surfaces;
        }

        public static void GetTextureList(ref TextureList textureList)
        {
            var textures = new List<Texture>();
            int indexSel = 0;
            TexturesAdminModel.LoadTextures(textures, ref indexSel);
            // A null list is replaced with a new one. Otherwise the caller's object stays the same
            // and only Items changes.
            if (textureList == null)
            {
                textureList = new TextureList();
            }
            textureList.Items = textures;
        }

        public static bool ShowCuttingLineSettingsDialog(int mode)
        {
            // A fresh CuttingLine is passed, so the settings dialog does not work on any caller
            // object.
            var cuttingLine = new CuttingLine();
            return CuttingLineSettingsModel.ShowDialog((CuttingLineSettingsModel.Mode)mode, cuttingLine);
        }

        public static bool ShowCuttingLineDataCorrectionDialog(int mode, CuttingLine data)
        {
            return CuttingLineSettingsModel.ShowDialog((CuttingLineSettingsModel.Mode)mode, data);
        }

        public static bool ShowLocationPlanInputDialog(ItemMarkingInput itemMarkingInput, int mode)
        {
            return LocationPlanInput.ShowDialog(itemMarkingInput, (LocationPlanInput.Mode)mode);
        }

        public static bool ShowMarkingInputListDialog(ItemMarkingDataList markingDataList, int mode, int viewMode)
        {
            // The marking list is set as DataSource, and only OK counts as success.
            var dlg = new MarkingInputListDialog((MarkingInputListDialog.Modes)mode, (MarkingInputListDialog.ViewModes)viewMode) { DataSource = markingDataList};
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                return true;
            }
            return false;
        }

        public static bool ShowListTemplateSettingsDialog()
        {
            return ListTemplateSettingsModel.ShowDialog();
        }  

        /// <summary>
        /// itemsCount is always the length of items. It is kept for callers that need the count
        /// separately.
        /// </summary>
        public static void GetDrawingStatusItems(out string[] items, out int itemsCount, out int separatorIndex)
        {
            List<string> list;
            // true is passed as the third argument.
            DrawingDataDlg.GetStatusItems(out list, out separatorIndex, true);
            items = list.ToArray();
            itemsCount = list.Count;
        }

        /// <summary>
        /// A null or empty status gives 0 without a lookup.
        /// </summary>
        public static int CheckDrawingStatusItem(string drawingStatus, bool addToListIfNeeded)
        {
            if (String.IsNullOrEmpty(drawingStatus)) return 0;
            return DrawingDataDlg.CheckStatusItem(drawingStatus, addToListIfNeeded);
        }

        public static void ShowPropertiesTemplateDefinitionDialog(IntPtr editorPtr)
        {
            var providersEditor = Editor.Editor.FromRawPointer(editorPtr);
            var metadataProvider = providersEditor.GetPropertyMetadataProvider();
            // The metadata provider comes from the editor, as in the property pool calls.
            PropertiesTemplateDefinitionDialog.ShowPropertiesTemplateDefinitionDialog(metadataProvider);
        }

        public static bool ShowPrinterSettingsDialog(int module)
        {
            return PrinterSettingsModel.ShowDialog(module);
        }
        
        public static void AppendToLogWindow(string logMsg)
        {
            LoggingDialog.AppendToLogWindow(logMsg);
        }

        public static bool ShowLoggingSettingsDialog(string[] allLoggers, string filePath, ref string[] activeLoggers, ref string[] patterns)
        {
            return LoggingSettingsDialog.ShowLoggingSettingsDialog(allLoggers, filePath, ref activeLoggers, ref patterns);
        }

        public static bool ShowEdgeQualityDialog(out int edge, EdgeList edgeList, bool modifyable)
        {
            // modifyable is inverted for the dialog's parameter, and edge comes back through out.
            return EdgeAdministrationDialog.ShowEdgeAdministrationDialog(edgeList, out edge, !modifyable);
        }

        public static bool ShowReinforcementCategoryDialog(ref int[] category, ReinforcementCategoriesList categoriesList,
            bool modifyable, bool multiselection)
        {
            return ReinforcementCategoryAdminDialog.ShowAdminDialog(ref category, categoriesList, modifyable,
                multiselection);
        }

        public static bool ShowSurfaceQualityFilterDialog(ref int[] category, string[] descriptions, int[] colors, int[] ids,
            bool modifyable, bool multiselection)
        {
            // The three parallel arrays are combined by index into SimpleSurface objects, so
            // colors and ids must be at least as long as descriptions.
            var surfaces = new List<SurfaceSelectionDialog.SimpleSurface>();
            for (int i = 0; i < descriptions.Length; i++)
            {
                surfaces.Add(
                    new SurfaceSelectionDialog.SimpleSurface() {Name = descriptions[i], Color = colors[i], Id = ids[i]});
            }
            var dlg = new SurfaceSelectionDialog();
            // category goes in and comes back by ref.
            return dlg.ShowDialog(ref category, surfaces, multiselection);
        }

        /// <summary>
        /// After an issue is chosen in the administration, its properties dialog opens, and the
        /// result then depends on that dialog. An index outside the list leaves the administration
        /// result as it is.
        /// </summary>
        public static bool ShowIssueAdminDialog(out int index, IssueList issueList, bool readOnly)
        {
            index = 0;
            var result = AdminModelActivator.ActivateIssueAdminModelDialog(issueList, ref index, readOnly) ==
                         (int) AdminResult.AdminRet_OK;
            if (result)
            {
                // Only an in-range index opens the properties dialog.
                if (index >= 0 && index < issueList.Items.Count)
                {
                    result = IssueModel.ShowDialog(issueList.Items[index]);
                }
            }
            return result;
        }

        public static bool ShowIssuePropertiesDialog(Issue issue, bool readOnly)
        {
            return IssueModel.ShowDialog(issue);
        }

        public static void BuiltInPartsLoadFromWeb(string workspace)
        {
            // A new admin model for the flex built-in parts type is built for each call.
            var model = new FlexBuiltInPartsAdminModel(AdministrationTypes.FlexBuiltInParts);
            model.BuiltInPartsLoadFromWeb(workspace);
        }


        public static string RunPtsTest(string pxmlFileName)
        {
            // The test result string comes straight from the client.
            return PTSv2Client.RunPtsTest(pxmlFileName);
        }

        /// <summary>
        /// The host window is used as owner. When it exists, a focused form of this process takes
        /// its place, so the folder dialog stays above the active dialog. result is 1 on
        /// confirmation with path updated, and 0 otherwise with path unchanged.
        /// </summary>
        public static void ShowFolderSelectionDialog(string title, ref string path, out int result)
        {
            FolderSelectionDialog folderBrowserDialog = new FolderSelectionDialog();
            folderBrowserDialog.InputPath = path;
            folderBrowserDialog.Title = title;

            // The owner comes from OwnerHwndTranslator. Without it hWnd stays IntPtr.Zero and no
            // focused form is searched.
            var ownerWindow = OwnerHwndTranslator.GetHwnd();
            var hWnd = ownerWindow != null ? ownerWindow.Handle : IntPtr.Zero;

            if (hWnd != IntPtr.Zero)
            {
                // The first focused open form is used. If none is focused, the host window stays
                // the owner.
                foreach(Form form in Application.OpenForms)
                {
                    if (form.Focused)
                    {
                        hWnd = form.Handle;
                        break;
                    }
                }
            }
            // ShowDialog returns a nullable bool here, so only true counts as confirmation.
            var showDialog = folderBrowserDialog.ShowDialog(hWnd);
            if (showDialog != null && showDialog == true)
            {
                path = folderBrowserDialog.ResultPath;
                result = 1;
            }
            else
            {
                result = 0;
            }
        }
    }
}
