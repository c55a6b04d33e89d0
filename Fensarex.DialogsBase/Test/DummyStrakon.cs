/*
 * Answers the IStrakon calls of the host in-process with fixed sample data: getters return literal
 * records, lists and paths, most setters and Show calls only open a message box naming the call,
 * and the rest report defaults such as false, 0, empty strings or IntPtr.Zero. A few calls keep
 * state between calls: the pen table feeds the color and weight lookups and ShowPenDialog, output
 * devices cycle through three names per device number, the layer list is built once and then
 * handed out as the same object, and counters back the mesh definition set and weldability rule.
 * Paths derive from StrakonUtil.Config, and only FillDrawingList, the Fastplot lookups and
 * GetDirectory look at the file system. No call order is required, but state left by one call,
 * such as a device's output index or edits on the layer list, shows up in later calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.BuiltIn;
using Fensarex.StrakonInterfaces.CpiXml;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.StrakonInterfaces.DxfExportSetting;
using Fensarex.StrakonInterfaces.DxfImportSetting;
using Fensarex.StrakonInterfaces.Geometry2D;
using Fensarex.StrakonInterfaces.RebarAdmin;
using Fensarex.StrakonInterfaces.ReinforcementData;
using Fensarex.StrakonInterfaces.MeshAdmin;
using Fensarex.StrakonInterfaces.TextManagement;
using Fensarex.StrakonInterfaces.Commands;
using Table = Fensarex.StrakonInterfaces.DialogConfiguration.Table;
using Border = Fensarex.StrakonInterfaces.DialogConfiguration.Border;
using MeshData = Fensarex.StrakonInterfaces.MeshAdmin.MeshData;

namespace Fensarex.DialogsBase.Test
{
    /// <summary>
    /// Static fields are shared by every instance in the process, so a new DummyStrakon still sees
    /// output-device positions, layer edits and the last layer group left by earlier ones; the mesh
    /// counters and the _materials table are per instance and start over with each new object.
    /// </summary>
    public class DummyStrakon : IStrakon
    {
        /// <summary>
        /// One row of the pen table: a pen number with its line weight and screen color, held in
        /// public fields that GetColorOfPen, GetPrinterColorOfPen, GetLineWeightOfPen and
        /// GetPenOfLineWeight read directly.
        /// </summary>
        public class PenInfo
        {
            public int PenNumber;
            public double LineWeight;
            public System.Drawing.Color Color;

            public PenInfo(int penNumber, double lineWeight, System.Drawing.Color color)
            {
                this.PenNumber = penNumber;
                this.LineWeight = lineWeight;
                this.Color = color;
            }
        }

        /// <summary>
        /// Pen n sits at index n - 1: the color and weight lookups index with penNumber - 1, and
        /// ShowPenDialog wraps within 1 to _pens.Length (9). Pens 3, 4 and 5 differ in weight by
        /// only 0.00001, so an exact lookup by weight tells them apart; pens 7 and 8 share 0.5, so
        /// a lookup of 0.5 always yields 7.
        /// </summary>
        private static PenInfo[] _pens =
        {
            new PenInfo(1, 0.1, System.Drawing.Color.Yellow),
            new PenInfo(2, 0.25, System.Drawing.Color.Orange),
            new PenInfo(3, 0.35, System.Drawing.Color.LightGray),
            new PenInfo(4, 0.35001, System.Drawing.Color.Gray),
            new PenInfo(5, 0.35002, System.Drawing.Color.Black),
            new PenInfo(6, 0.4, System.Drawing.Color.Red),
            new PenInfo(7, 0.5, System.Drawing.Color.Brown),
            new PenInfo(8, 0.5, System.Drawing.Color.Brown),
            new PenInfo(9, 0.0, System.Drawing.Color.Gray)
        };

        /// <summary>
        /// Switches the native C runtime to the "C" locale for all categories, so C-level number
        /// formatting and parsing use '.' as the decimal separator whatever the user's regional
        /// settings. Only a missing DLL is caught; any other interop failure, such as a missing
        /// entry point, reaches the caller.
        /// </summary>
        public void ResetLocale()
        {
            try
            {
                setlocale(LC_ALL, "C");
            }
            catch (DllNotFoundException)
            {
                // No Microsoft C runtime (Mono on Linux): there is no native locale to reset.
            }
        }

        /// <summary>
        /// Uses the cdecl convention of the C library and marshals the locale name as an ANSI
        /// char*; the string setlocale returns is not read, since the declaration is void.
        /// </summary>
        [DllImport("msvcr100.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern void setlocale(int category, [MarshalAs(UnmanagedType.LPStr)] string locale);

        /// <summary>
        /// Value of LC_ALL in the Microsoft C runtime's locale.h; other C libraries number the
        /// categories differently, so the constant only fits this import.
        /// </summary>
        private const int LC_ALL = 0;

        /// <summary>
        /// Reports that no line type was chosen and leaves lineTypeId as passed.
        /// </summary>
        public bool ShowLineTypeDialog(ref int lineTypeId)
        {
            return false;
        }

        /// <summary>
        /// Locking is not tracked: SoftLock and SoftUnlock both return false, and GetSoftLock
        /// always reports 0 with an empty locker name, whatever file is asked about.
        /// </summary>
        public bool SoftLock(string filename, string filePurpose)
        {
            return false;
        }

        public bool SoftUnlock(string filename)
        {
            return false;
        }

        public int GetSoftLock(string filename, out string lockerName)
        {
            lockerName = "";
            return 0;
        }

        /// <summary>
        /// Shows the call name, then sets chapterNumber to 2 whatever was passed; moduleNumber is
        /// not read.
        /// </summary>
        public void ShowPrinterDialog(ref int chapterNumber, int moduleNumber)
        {
            System.Windows.Forms.MessageBox.Show("ShowPrinterDialog");
            chapterNumber = 2;
        }

        /// <summary>
        /// Inserts nothing; the editor pointer is not read.
        /// </summary>
        public void CubeInsertSketchFromStrakon(IntPtr editorPointer)
        {
        }

        /// <summary>
        /// Builds a new list on every call with two fixed polygons, A1 and A2, both in group "Gr1"
        /// with material 1. Lengths, areas and volumes are literal values in metres, not computed
        /// from one another, so a dialog shows exactly these numbers; LengthMode and AreaMode
        /// differ per item (2 and 1 for A1, 0 and 2 for A2).
        /// </summary>
        public PolygonDataList GetPolygonDataList()
        {
            var data = new PolygonDataList();

            var items = new List<PolygonData>();

            var item = new PolygonData();
            item.Number = 1;
            item.Name = "A1";
            item.Group = "Gr1";
            item.Thickness = 0.003; // m
            item.Length = 11.759; // m
            item.LengthMode = 2;
            item.Area = 4.8987; // m2
            item.AreaMode = 1;
            item.Volume = 0.0171454; // m3
            item.Material = 1;
            items.Add(item);

            item = new PolygonData();
            item.Number = 2;
            item.Name = "A2";
            item.Group = "Gr1";
            // A2's thickness of 888 m against A1's 0.003 m gives the two items values from
            // thousandths up to hundreds.
            item.Thickness = 888.0; // m
            item.Length = 3.127; // m
            item.LengthMode = 0;
            item.Area = 0.33105; // m2
            item.AreaMode = 2;
            item.Volume = 293.975672; // m3
            item.Material = 1;
            items.Add(item);

            data.Items = items;

            return data;
        }

        /// <summary>
        /// Only confirms with a German notice; polyList is not stored, so a later
        /// GetPolygonDataList still returns the original two items.
        /// </summary>
        public void UpdatePolygonDataList(ref PolygonDataList polyList)
        {
            System.Windows.Forms.MessageBox.Show("Polygonliste wurde geändert", "Hinweis", System.Windows.Forms.MessageBoxButtons.OK);
        }

        /// <summary>
        /// Announces the call; no item is drawn and number is not read.
        /// </summary>
        public void DrawPolygonDataItem(int number)
        {
            System.Windows.Forms.MessageBox.Show("DrawPolygonDataItem", "Hinweis", System.Windows.Forms.MessageBoxButtons.OK);
        }

        /// <summary>
        /// Nothing is deleted: the item comes back in the next GetPolygonDataList, which rebuilds
        /// both items each time.
        /// </summary>
        public void DeletePolygonDataItem(int number)
        {
            System.Windows.Forms.MessageBox.Show("DeletePolygonDataItem", "Hinweis", System.Windows.Forms.MessageBoxButtons.OK);
        }

        /// <summary>
        /// Announces the call only; type and position are not read.
        /// </summary>
        public void DeleteProjectPosition(int type, string position)
        {
            System.Windows.Forms.MessageBox.Show("DeleteProjectPosition", "Hinweis", System.Windows.Forms.MessageBoxButtons.OK);
        }

        /// <summary>
        /// Shows the call name and returns erg as 0; planNr is not read.
        /// </summary>
        public void ShowEbenenDialog(int planNr, out int erg)
        {
            System.Windows.Forms.MessageBox.Show("ShowEbenenDialog");
            erg = 0;

        }

        /// <summary>
        /// The three design names; GetDesignHatchParameter gives "Sockel" its own values and the
        /// other two the shared default.
        /// </summary>
        public string[] GetDesignHatches()
        {
            return new string[] { "Beton", "Sockel", "Gras" };
        }

        /// <summary>
        /// Returns three pens with weights 0.25, 0.5 and 0.7 that are not taken from _pens, so
        /// these weights differ from GetLineWeightOfPen for the same numbers (pen 1 is 0.1 there).
        /// </summary>
        public void GetAllPens(out int[] penNumbers, out double[] lineWeidth)
        {
            penNumbers = new[] { 1, 2, 3 };
            lineWeidth = new[] { 0.25, 0.5, 0.70 };
        }

        /// <summary>
        /// Fills six parallel arrays of five entries, index i describing one device across all of
        /// them, and returns the entry count 5 taken from listNames.Length. Chapters and numbers
        /// are identical here: 1, 2, 4, 5 and 9.
        /// </summary>
        public int GetAllNamesAndNumbersOfOutputDevices(out int[] listChapters, out int[] listNumbers, out string[] listNames, out string[] listChannels, out string[] listPlotFiles, out string[] listTreiber)
        {
            listChapters = new[] { 1, 2, 4, 5, 9 };
            listNumbers = new[] { 1, 2, 4, 5, 9 };
            listNames = new[] { "Plotter", "Datei", "HP-GL-Plotter", "LaserJet", "usw" };
            listChannels = new[] { "COM1", "Datei", "COM3", "HP Color LaserJet 2600n", "Datei" };
            listPlotFiles = new[] { "", "stddplo", "", "", "stddplo.prn" };
            listTreiber = new[] { "hprtlC", "pdfC", "dpaC", "cwindrv", "hpgl2" };

            return listNames.Length;
        }

        /// <summary>
        /// Names an output device can cycle through; index 0 is the empty name, which
        /// IsOutputDeviceValid treats as no valid device.
        /// </summary>
        private static string[] _outputDevices = { "", "Plotter", "Excel" };

        /// <summary>
        /// Current index into _outputDevices per device number. Entries are created at index 0 on
        /// first access by ShowOutputDeviceDialog or GetNameOfOutputDevice and then persist for the
        /// process.
        /// </summary>
        private static Dictionary<int, int> _currentOutputDevice = new Dictionary<int, int>();

        /// <summary>
        /// Shows the call name and returns 0; the control value and both field arrays are not read.
        /// </summary>
        public int ShowPlanVerwFuerStapelPlot(int isteu, int[] ifeld, double[] rfeld)
        {
            System.Windows.Forms.MessageBox.Show("showPlanVerwFuerStapelPlot()");
            return 0;
        }

        /// <summary>
        /// Knows only devices 1 and 2 and returns true for them; any other number, 0 and negatives
        /// included, gets "..." in all three outputs and false. Every path assigns all three out
        /// parameters, as C# requires before returning.
        /// </summary>
        public bool GetInformationOfOutputDevice(int number, out string devName, out string chanel, out string fileName)
        {
            if (number == 1)
            {
                devName = "Plotter Test 1";
                chanel = "Datei";
                fileName = @"C:\DeleteOnRestart\stddplo.plt";
            }
            else if (number == 2)
            {
                devName = "Plotter Test 2";
                chanel = "COM1";
                fileName = "";
            }
            else
            {
                devName = "...";
                chanel = "...";
                fileName = "...";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Maps module 0 to "INSTAL" and module 65 to "Publishing_Paper"; every other module, for
        /// example 3, gets "Plotter". The numbers are declared const because switch case labels
        /// need constant values.
        /// </summary>
        public string GetChapterNameForSysfplotIni(int modul)
        {
            const int moduleNumberForm = 65;
            const int moduleNumberInstall = 0;

            switch (modul)
            {
                case moduleNumberInstall:
                    return "INSTAL";
                case moduleNumberForm:
                    return "Publishing_Paper";
                default:
                    return "Plotter";
            }
        }

        public void GetDrawingDataLeadingTexts(out string[] leadingtexts)
        {
            // One text per leading-text label of the drawing data dialog (25).
            leadingtexts = new string[25];
            // Only the first text is set to empty; entries 1 to 24 stay null as new string[25]
            // leaves them, so a reader of the array must allow null labels.
            leadingtexts[0] = string.Empty;
            System.Windows.Forms.MessageBox.Show("GetDrawingDataLeadingTexts");
        }

        /// <summary>
        /// Every window handle, IntPtr.Zero included, maps to screen 1.
        /// </summary>
        public int GetScreenNumberByHwnd(IntPtr hwnd)
        {
            return 1;
        }

        /// <summary>
        /// There is no host main window: no handle.
        /// </summary>
        public IntPtr GetHwnd()
        {
            return IntPtr.Zero;
        }

        /// <summary>
        /// No screen has a window handle: IntPtr.Zero for every number, the same as GetHwnd.
        /// </summary>
        public IntPtr GetHwndByScreenNumber(int number)
        {
            return IntPtr.Zero;
        }

        /// <summary>
        /// The host holds no bent rod sets: no list.
        /// </summary>
        public IntPtr GetBentRodSetList(bool includeTemporary)
        {
            return IntPtr.Zero;
        }

        /// <summary>
        /// Allows every command number below 10000, negatives included. CommandIsAllowed uses a
        /// limit of 20 instead, so command 50 is allowed here but refused there.
        /// </summary>
        public bool IsCommandAllowed(int commandNumber)
        {
            return commandNumber < 10000;
        }

        /// <summary>
        /// The action number is appended to the message text, so action 3 shows
        /// "AdditionalActionBarEvents - Event:3".
        /// </summary>
        public void AdditionalActionBarEvents(int action)
        {
            System.Windows.Forms.MessageBox.Show("AdditionalActionBarEvents - Event:" + action);
        }

        /// <summary>
        /// Announces the call; there is no action bar to close.
        /// </summary>
        public void CloseAdditionalActionBar()
        {
            System.Windows.Forms.MessageBox.Show("CloseAdditionalActionBar");
        }

        /// <summary>
        /// The four numbers are concatenated without separators because the string on the left
        /// turns each + into text joining: 1, 12, 3, 0 shows "StatusAdditionalActionBar11230", so
        /// the single values cannot be told apart in the message.
        /// </summary>
        public void SetStatusAdditionalActionBar(int fromFile, int toFile, int fromPos, int correction)
        {
            System.Windows.Forms.MessageBox.Show("StatusAdditionalActionBar" + fromFile + toFile + fromPos + correction);
        }

        /// <summary>
        /// The segment number goes into the caption, since MessageBox.Show takes the title as its
        /// second argument; the body only reads "Dummy-Implementation".
        /// </summary>
        public void ShowSegmentInfo(int segment)
        {
            System.Windows.Forms.MessageBox.Show("Dummy-Implementation", "Segment-Info von Segment " + segment);
        }

        /// <summary>
        /// Reports success with a newly constructed Material whatever materialId and materialList
        /// hold. It is the only virtual member of the class, so a derived test host can override it
        /// to return a specific material.
        /// </summary>
        public virtual bool ShowMaterialSelectDialog(int materialId, MaterialList materialList, out Material material)
        {
            System.Windows.Forms.MessageBox.Show("Dummy-Implementation", "ShowMaterialSelectDialog");
            material = new Material();
            return true;
        }

        /// <summary>
        /// Nothing is done when a non-modal dialog closes.
        /// </summary>
        public void OnNonModalDialogClosed()
        {
        }

        /// <summary>
        /// Events are dropped: the event number is not read and nothing is raised.
        /// </summary>
        public void SendStrakonEvent(int eventNumber)
        {

        }

        /// <summary>
        /// Shows the command id; the ref parameter keeps what the caller passed.
        /// </summary>
        public void SendCommandToStrakon(ref string commandId)
        {
            System.Windows.Forms.MessageBox.Show("sendCommandToStrakon:" + commandId);
        }

        /// <summary>
        /// Announces the call; no list file is written and positions and infos are not read.
        /// </summary>
        public void CreateMeasurementList(string file, string[] positions, string[] infos)
        {
            System.Windows.Forms.MessageBox.Show("CreateMeasurementList");
        }

        /// <summary>
        /// Announces the call; nothing is written and mode is not read.
        /// </summary>
        public void WritePxml(int mode)
        {
            System.Windows.Forms.MessageBox.Show("WritePxml");
        }

        /// <summary>
        /// Announces the call; the pointer is not read and path stays as passed.
        /// </summary>
        public void ReassignDrawings(IntPtr reassignmentPtr, ref string path)
        {
            System.Windows.Forms.MessageBox.Show("ReassignDrawings");
        }

        /// <summary>
        /// Reports 0 after the notice and leaves path and messages as passed; showMessage is not
        /// read.
        /// </summary>
        public int CheckLockedDrawings(ref string path, bool showMessage, ref string[] messages)
        {
            System.Windows.Forms.MessageBox.Show("CheckLockedDrawings");
            return 0;
        }

        /// <summary>
        /// Reports 0; paths and lockers keep what the caller passed.
        /// </summary>
        public int CheckLockedDrawings2(string workingDir, ref string[] paths, ref string[] lockers)
        {
            System.Windows.Forms.MessageBox.Show("CheckLockedDrawings2");
            return 0;
        }

        /// <summary>
        /// Returns true without changing workinDir, so the caller keeps its directory.
        /// </summary>
        public bool ShowChangeWorkingDirectorySimpleDialog(ref string workinDir)
        {
            System.Windows.Forms.MessageBox.Show("ShowChangeWorkingDirectorySimpleDialog");
            return true;
        }


        /// <summary>
        /// Returns a newly constructed LineAttrib and true; lineType, materialIndex and data are
        /// not read.
        /// </summary>
        public bool GetLineAttrib(out LineAttrib attrib, int lineType, int materialIndex, ref CubeViewData data)
        {
            attrib = new LineAttrib();
            System.Windows.Forms.MessageBox.Show("GetLineAttrib");
            return true;
        }

        /// <summary>
        /// Shows a notice and returns true; val is left as passed and the file is not opened.
        /// </summary>
        public bool NewACadFileValues(string fileName, ref Fensarex.StrakonInterfaces.DxfImportSetting.ACADDrawingValues val)
        {
            System.Windows.Forms.MessageBox.Show("Dummy-Implementation", "ACAD file einlesen");
            return true;
        }

        /// <summary>
        /// Advances this device to the next name in _outputDevices and shows it. The first call for
        /// device 5 creates index 0, moves to (0 + 1) % 3 = 1 and shows "-&gt; Plotter"; the next
        /// call shows "-&gt; Excel"; the third wraps to index 0 and shows "-&gt; " with the empty
        /// name, after which IsOutputDeviceValid(5) is false. Always returns true.
        /// </summary>
        public bool ShowOutputDeviceDialog(int deviceNumber)
        {
            // The indexer read on the next statement would throw KeyNotFoundException for an
            // unseen device, so the entry is created first.
            if (!_currentOutputDevice.ContainsKey(deviceNumber))
            {
                _currentOutputDevice[deviceNumber] = 0;
            }

            _currentOutputDevice[deviceNumber] = (_currentOutputDevice[deviceNumber] + 1) % _outputDevices.Length;

            const string format = "-> {0}";
            string select = GetNameOfOutputDevice(deviceNumber);
            var message = string.Format(format, select);
            System.Windows.Forms.MessageBox.Show(message, "Ausgabegeräte");
            return true;
        }

        /// <summary>
        /// typ 1 shows the DXF variant of the notice; any other typ, 0 included, shows the DWG
        /// variant. datei is not changed and the result is always true.
        /// </summary>
        public bool ShowDxfDwgSettingsDialog(ref string datei, int typ)
        {
            if (typ == 1)
            {
                System.Windows.Forms.MessageBox.Show("Lenas Einstellungsdialog über ShowDxfDwgSettingsDialog(DXF)", "Info");
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Lenas Einstellungsdialog über ShowDxfDwgSettingsDialog(DWG)", "Info");
            }

            return true;
        }

        /// <summary>
        /// Shows a notice and returns true; chapter is not read.
        /// </summary>
        public bool ShowPdfSettingsDialog(string chapter)
        {
            System.Windows.Forms.MessageBox.Show("Ottos Einstellungsdialog über ShowPdfSettingsDialog", "Info");

            return true;
        }

        /// <summary>
        /// Valid means the current name is non-empty, that is, the device's index is 1 or 2.
        /// Because it goes through GetNameOfOutputDevice, asking about an unseen device registers
        /// it at index 0 and yields false.
        /// </summary>
        public bool IsOutputDeviceValid(int deviceNumber)
        {
            return GetNameOfOutputDevice(deviceNumber) != "";
        }

        /// <summary>
        /// Reading has a side effect: an unseen device number is added to the static dictionary at
        /// index 0, whose name is empty.
        /// </summary>
        public string GetNameOfOutputDevice(int deviceNumber)
        {
            if (!_currentOutputDevice.ContainsKey(deviceNumber))
            {
                _currentOutputDevice[deviceNumber] = 0;
            }

            return _outputDevices[_currentOutputDevice[deviceNumber]];
        }

        /// <summary>
        /// No function number counts as part of a package.
        /// </summary>
        public bool IsFunctionPartOfPackage(int functionNumber)
        {
            return false;
        }

        /// <summary>
        /// Returns -1 without showing anything; title and items are not read.
        /// </summary>
        public int ShowStringSelectDialog(string title, string[] items)
        {
            return -1;
        }

        /// <summary>
        /// Only "vorein.000" is known: it yields the base "vorein\" and true. Any other name yields
        /// an empty base and false, yet a non-blank fileName is still appended, so ("x", "a.set")
        /// gives "a.set" with false while ("vorein.000", "a.set") gives "vorein\a.set" with true.
        /// </summary>
        public bool GetAdministrationPath(string adminName, string fileName, out string adminPath)
        {
            bool ok = true;
            if (adminName == "vorein.000")
            {
                adminPath = @"vorein\";
            }
            else
            {
                adminPath = string.Empty;
                ok = false;
            }

            // A fileName of only spaces counts as empty and is not appended; Trim is called on
            // fileName itself, so null throws NullReferenceException here.
            if (fileName.Trim() != string.Empty)
            {
                adminPath = adminPath + fileName;
            }

            return ok;
        }

        /// <summary>
        /// Leaves file unchanged and returns a fixed description and a fixed date string for any
        /// file.
        /// </summary>
        public void GetNameAndAdministrationInfo(ref string file, out string description, out string date)
        {
            description = "Beschreibung";
            date = "02.07.2019";
        }

        /// <summary>
        /// The changed row is not read or stored.
        /// </summary>
        public void LineAttribsRowChanged(string lineAttrib)
        {
        }

        /// <summary>
        /// Announces the cancel; no state changes.
        /// </summary>
        public void SetNotifyDialogCancelled()
        {
            System.Windows.Forms.MessageBox.Show("cancel event sent");
        }

        /// <summary>
        /// Shows a greeting and reports success; no text is edited.
        /// </summary>
        public bool ShowMeasurementTextDialog()
        {
            System.Windows.Forms.MessageBox.Show("Hello, I'm the measurement-text-dialog.", "rebar-text-dialog");
            return true;
        }

        /// <summary>
        /// Returns true without writing a picture or changing path; meshName, length and width are
        /// not read.
        /// </summary>
        public bool GetMeshPicture(ref string path, string meshName, double length, double width)
        {
            return true;
        }

        /// <summary>
        /// Shows the call name and returns true; data keeps what the caller passed. The mesh print,
        /// edit and welding-point calls below follow the same pattern.
        /// </summary>
        public bool ShowMeshSpecialPrint(ref MeshAdministrationData data)
        {
            System.Windows.Forms.MessageBox.Show("ShowMeshSpecialPrint");
            return true;
        }

        public bool ShowMeshDesignedPrint(ref MeshAdministrationData data)
        {
            System.Windows.Forms.MessageBox.Show("ShowMeshDesignedPrint");
            return true;
        }

        public bool ShowMeshDesignedWeldingPoints(string[] meshName)
        {
            System.Windows.Forms.MessageBox.Show("ShowMeshDesignedWeldingPoints");
            return true;
        }

        /// <summary>
        /// The mesh name is appended to the message; meshType is not read and nothing is built.
        /// </summary>
        public bool DoMeshConstruction(string meshName, int meshType)
        {
            System.Windows.Forms.MessageBox.Show("DoMeshConstruction for " + meshName);
            return true;
        }

        public bool DoMeshDesignedEdit(ref MeshAdministrationData data)
        {
            System.Windows.Forms.MessageBox.Show("DoMeshDesignedEdit");
            return true;
        }

        /// <summary>
        /// Shows the call name and returns true; data is left as passed.
        /// </summary>
        public bool DoDesignMeshConstruction(ref MeshData data)
        {
            System.Windows.Forms.MessageBox.Show("DoDesignMeshConstruction");
            return true;
        }


        /// <summary>
        /// Returns true and leaves the directory name as passed.
        /// </summary>
        public bool GetMeshAdminData(ref string dataDirectoryName)
        {
            return true;
        }


        /// <summary>
        /// Appends "Bla" to the name passed, so "data" comes back as "dataBla"; each further call
        /// appends again. actualizeSynonym is not read.
        /// </summary>
        public bool ShowDataDirectoryChangeDialog(ref string dataDirectoryName, bool actualizeSynonym)
        {
            dataDirectoryName = dataDirectoryName + "Bla";
            return true;
        }


        /// <summary>
        /// Builds the name from the number with no range check, so font 3 gives "Font3" and -2
        /// gives "Font-2".
        /// </summary>
        public string GetFont(int fontNumber)
        {
            return "Font" + fontNumber;
        }


        /// <summary>
        /// Same pattern as GetFont: font 3 gives "FontFileName3".
        /// </summary>
        public string GetFontFileName(int fontNumber)
        {
            return "FontFileName" + fontNumber;
        }


        /// <summary>
        /// Shows the call name under the caption "bla" and returns true; textKind is not read.
        /// </summary>
        public bool ShowRebarTextDialog(string textKind)
        {
            System.Windows.Forms.MessageBox.Show("RebarTextDialog", "bla");
            return true;
        }


        /// <summary>
        /// Same as ShowRebarTextDialog but for supporter texts; textKind is not read.
        /// </summary>
        public bool ShowSupporterTextDialog(string textKind)
        {
            System.Windows.Forms.MessageBox.Show("SupporterTextDialog", "bla");
            return true;
        }


        /// <summary>
        /// Wraps template and kind in a fixed pattern with the kind first: kind "POS" and template
        /// "12" give "&lt;POS '12'&gt;". A null argument formats as empty text.
        /// </summary>
        public string GetReinforcementText(string textKind, string templateStr)
        {
            return string.Format("<{1} '{0}'>", templateStr, textKind);
        }

        /// <summary>
        /// Overwrites every listed field of the element passed in with one fixed arc sample and
        /// returns true. No incoming value is read except HasArrow, which is set to false just
        /// before it is inverted, so HasCircle always ends up true.
        /// </summary>
        public bool GetElementDataWithIdent(ref ElementData elementData)
        {
            elementData.Pen = 1;
            elementData.LineType = 7;
            elementData.Layer = 0;
            elementData.HasArrow = false;
            elementData.ArrowLength = 3;
            elementData.HasCircle = !elementData.HasArrow;
            elementData.CircleDiameter = 1;
            elementData.Length = 51.1563;
            elementData.Radius = 963.2;
            elementData.StartAngle = 45.1235;
            elementData.EndAngle = 180;
            elementData.MidPointX = 555.999;
            elementData.MidPointY = 222.777;
            elementData.MidPointCoordinateNumber = 12;
            elementData.StartPointX = 333.999;
            elementData.StartPointY = 21.77;
            elementData.StartPointCoordinateNumber = 8;
            elementData.EndPointX = 12.123;
            elementData.EndPointY = 178.789;
            elementData.EndPointCoordinateNumber = 50;
            return true;
        }

        /// <summary>
        /// No preview is drawn; elementData is not changed.
        /// </summary>
        public void UpdateElementPreview(ref ElementData elementData)
        {

        }

        /// <summary>
        /// No text preview is drawn; textData is not changed.
        /// </summary>
        public void UpdateTextPreview(ref Fensarex.StrakonInterfaces.DialogConfiguration.TextData textData)
        {
        }

        /// <summary>
        /// Announces the event only; the quick box state is not changed.
        /// </summary>
        public void SendQuickBoxEvent()
        {
            System.Windows.Forms.MessageBox.Show("SendQuickBoxEvent");
        }

        /// <summary>
        /// Announces the event only; the layer box state is not changed.
        /// </summary>
        public void SendLayerBoxEvent()
        {
            System.Windows.Forms.MessageBox.Show("SendLayerBoxEvent");
        }

        /// <summary>
        /// Announces the call; nothing is imported.
        /// </summary>
        public void ImportVirtualSteelDrawings()
        {
            System.Windows.Forms.MessageBox.Show("ImportVirtualSteelDrawings");
        }

        /// <summary>
        /// Shows the call name and always reports the drawing as write-protected.
        /// </summary>
        public bool DrawingIsWriteProtected()
        {
            System.Windows.Forms.MessageBox.Show("DrawingIsWriteProtected");
            return true;
        }

        /// <summary>
        /// Overwrites the text fields with one fixed sample: the lowercase alphabet at (123.456,
        /// 234.567), height 20, angle 0, font, pen and text number 1, and no underline; returns
        /// true.
        /// </summary>
        public bool GetTextDataWithIdent(ref Fensarex.StrakonInterfaces.DialogConfiguration.TextData textData)
        {
            textData.Angle = 0.0;
            textData.Font = 1;
            textData.Layer = 0;
            textData.Overlain = false;
            textData.PositionX = 123.456;
            textData.PositionY = 234.567;
            textData.ReferencePoint = 1;
            textData.Text = "abcdefghijklmnopqrstuvwxyz";
            textData.TextHeight = 20.0;
            textData.TextNumber = 1;
            textData.TextPen = 1;
            textData.Underline = false;
            textData.UnderlineOverhang = 0.0;
            textData.UnderlinePen = 1;
            textData.UnderlineToTextDistance = 0.0;
            return true;
        }



        /// <summary>
        /// Returns the next pen and wraps after the last: (penNumber % 9) + 1 turns 3 into 4, 9
        /// into 1 and 0 into 1. The C# remainder keeps the sign of the left operand, so -1 gives -1
        /// + 1 = 0. The message shows both the old and the new number.
        /// </summary>
        public bool ShowPenDialog(ref int penNumber)
        {
            string message;
            int oldPenNumber = penNumber;
            int newPenNumber = (penNumber % _pens.Length) + 1;

            message = "Hello, I'm the pen-dialog and I received the pen-number " + oldPenNumber + " and I'll return " + newPenNumber + ".";

            System.Windows.Forms.MessageBox.Show(message, "pen-dialog");

            penNumber = newPenNumber;
            return true;
        }


        /// <summary>
        /// Shows the call name and leaves all four ref values as passed, aborted included, so the
        /// caller sees no change.
        /// </summary>
        public void ShowPenDialogWeightColor(ref int pennumber, ref double penweight, ref int color, ref int aborted)
        {
            System.Windows.Forms.MessageBox.Show("ShowPenDialogWeightColor");
        }


        /// <summary>
        /// Splits the pen's System.Drawing.Color into channel values from 0 to 255; pen 1 (Yellow)
        /// gives 255, 255, 0. penNumber must be 1 to 9: the lookup indexes _pens[penNumber - 1], so
        /// 0 or 10 throws IndexOutOfRangeException instead of returning false.
        /// </summary>
        public bool GetColorOfPen(int penNumber, out int red, out int green, out int blue)
        {
            System.Drawing.Color color = _pens[penNumber - 1].Color;
            red = color.R;
            green = color.G;
            blue = color.B;
            return true;
        }

        /// <summary>
        /// Same lookup as GetColorOfPen, so printer and screen colors agree for every pen, and the
        /// same range of 1 to 9 applies.
        /// </summary>
        public bool GetPrinterColorOfPen(int penNumber, out int red, out int green, out int blue)
        {
            System.Drawing.Color color = _pens[penNumber - 1].Color;
            red = color.R;
            green = color.G;
            blue = color.B;
            return true;
        }

        /// <summary>
        /// Discards the definition; _pens keeps its fixed weights and colors.
        /// </summary>
        public void SavePensDefinition(double[] penWeight, int[] screenColors, int marker, int[] helpWindowColors)
        {
        }

        /// <summary>
        /// Reads the weight from _pens: pen 6 gives 0.4 and pen 9 gives 0.0. The same range of 1 to
        /// 9 applies as for the color lookups.
        /// </summary>
        public bool GetLineWeightOfPen(int penNumber, out double lineWeight)
        {
            lineWeight = _pens[penNumber - 1].LineWeight;
            return true;
        }

        /// <summary>
        /// Delegates to GetLineWeightOfPen, so the weight while drawing is always the stored one.
        /// </summary>
        public bool GetLineWeightOfPenWhileDrawing(int penNumber, out double lineWeight)
        {
            return GetLineWeightOfPen(penNumber, out lineWeight);
        }

        /// <summary>
        /// Scans _pens in order and returns the first pen whose weight equals lineWeight exactly:
        /// 0.5 yields pen 7, never 8, and 0.35 yields pen 3 while 0.35001 yields pen 4. A value
        /// with no exact match, such as 0.3, gives -1 and false. lineWeight is passed by ref but
        /// not changed.
        /// </summary>
        public bool GetPenOfLineWeight(ref double lineWeight, out int penNumber)
        {
            foreach (var penInfo in _pens)
            {
                if (lineWeight == penInfo.LineWeight)
                {
                    penNumber = penInfo.PenNumber;
                    return true;
                }
            }

            penNumber = -1;
            return false;
        }

        /// <summary>
        /// No metafile is produced: this getter and the five Wmf getters after it set an empty path
        /// and return false, leaving the ref data as passed.
        /// </summary>
        public bool GetLineTypeWmf(int lineType, double[] parameters, ref LinetypeWithTextData data, out string pathToWmf)
        {
            pathToWmf = "";
            return false;
        }

        public bool GetHatchWmf(ref HatchData hatch, out string pathToWmf)
        {
            pathToWmf = "";
            return false;
        }

        public bool GetElementWmf(ref ElementData element, out string pathToWmf)
        {
            pathToWmf = "";
            return false;
        }

        public bool GetTextWmf(ref Fensarex.StrakonInterfaces.DialogConfiguration.TextData text, out string pathToWmf)
        {
            pathToWmf = "";
            return false;
        }

        public bool GetDimensionWmf(ref GeneralDimensionData generalDimData, out string pathToWmf)
        {
            pathToWmf = "";
            return false;
        }

        public bool GetDatumLevelWmf(ref DatumLevelData datumLevel, out string pathToWmf)
        {
            pathToWmf = "";
            return false;
        }

        /// <summary>
        /// Creates a new HatchData with the same values GetHatchDataWithIdent writes (type 2,
        /// design "Biber", pen 3, layer 2, number 47). The Enable flags are true for angle, color,
        /// design name, distance in Y, layer, line length and pen, and false for the rest.
        /// </summary>
        public void GetHatchPresetData(out HatchData hatch)
        {
            hatch = new HatchData();
            hatch.Type = 2;
            hatch.Angle = 0.0;
            hatch.Area = 1.2345;
            hatch.AreaWellDefined = true;
            hatch.BackgroundColored = true;
            hatch.Color = 4711;
            hatch.DesignName = "Biber";
            hatch.Distance = 0.3;
            hatch.DistanceInX = 10.0;
            hatch.DistanceInY = 10.0;
            hatch.Factor = 1;
            hatch.Layer = 2;
            hatch.LengthGap = 0.2;
            hatch.LengthLine = 0.3;
            hatch.Style = 1;
            hatch.Number = 47;
            hatch.Offset = 0.0;
            hatch.Pen = 3;
            hatch.ReferenceCorrectionInX = 10.0;
            hatch.ReferenceCorrectionInY = 10.0;
            hatch.Referenced = false;
            hatch.EnableAngle = true;
            hatch.EnableBackgroundColored = false;
            hatch.EnableColor = true;
            hatch.EnableDesignName = true;
            hatch.EnableDistance = false;
            hatch.EnableDistanceInX = false;
            hatch.EnableDistanceInY = true;
            hatch.EnableLayer = true;
            hatch.EnableLengthGap = false;
            hatch.EnableLengthLine = true;
            hatch.EnableOffset = false;
            hatch.EnablePen = true;
        }

        /// <summary>
        /// Writes the preset values into the hatch the caller passes instead of creating one, and
        /// returns true. GetMaterialList fills every hatch slot through it, so a change here
        /// changes all material hatches too.
        /// </summary>
        public bool GetHatchDataWithIdent(ref HatchData hatch)
        {
            hatch.Type = 2;
            hatch.Angle = 0.0;
            hatch.Area = 1.2345;
            hatch.AreaWellDefined = true;
            hatch.BackgroundColored = true;
            hatch.Color = 4711;
            hatch.DesignName = "Biber";
            hatch.Distance = 0.3;
            hatch.DistanceInX = 10.0;
            hatch.DistanceInY = 10.0;
            hatch.Factor = 1;
            hatch.Layer = 2;
            hatch.LengthGap = 0.2;
            hatch.LengthLine = 0.3;
            hatch.Style = 1;
            hatch.Number = 47;
            hatch.Offset = 0.0;
            hatch.Pen = 3;
            hatch.ReferenceCorrectionInX = 10.0;
            hatch.ReferenceCorrectionInY = 10.0;
            hatch.Referenced = false;
            hatch.EnableAngle = true;
            hatch.EnableBackgroundColored = false;
            hatch.EnableColor = true;
            hatch.EnableDesignName = true;
            hatch.EnableDistance = false;
            hatch.EnableDistanceInX = false;
            hatch.EnableDistanceInY = true;
            hatch.EnableLayer = true;
            hatch.EnableLengthGap = false;
            hatch.EnableLengthLine = true;
            hatch.EnableOffset = false;
            hatch.EnablePen = true;

            return true;
        }

        /// <summary>
        /// Only "Sockel" has its own values (distances 15 and 15, factor 2, offset 0.5); every
        /// other name, unknown ones and null included, gets 5, 5, factor 1 and offset 1. Always
        /// true.
        /// </summary>
        public bool GetDesignHatchParameter(string name, out double distanceX, out double distanceY, out double factor,
            out double offset)
        {
            if (name == "Sockel")
            {
                distanceX = 15.0;
                distanceY = 15.0;
                factor = 2.0;
                offset = 0.5;
            }
            else
            {
                distanceX = 5.0;
                distanceY = 5.0;
                factor = 1.0;
                offset = 1.0;
            }

            return true;
        }


        /// <summary>
        /// Reports 30 line types, independent of the single entry GetLineTypeWithTextDataList
        /// returns.
        /// </summary>
        public int GetNumberOfLineTypes()
        {
            return 30;
        }

        /// <summary>
        /// One entry on each call: line type 4 labelled "Gas" at height 6.0, in a newly built list.
        /// </summary>
        public LinetypeWithTextDataList GetLineTypeWithTextDataList()
        {
            LinetypeWithTextDataList list = new LinetypeWithTextDataList();

            var items = new List<LinetypeWithTextData>();

            var item = new LinetypeWithTextData();
            item.Text = "Gas";
            item.Height = 6.0;
            item.Linetype = 4;
            items.Add(item);
            list.Items = items;

            return list;
        }

        /// <summary>
        /// Sixteen fixed integers, newly allocated on each call; SetUserColor discards its
        /// argument, so the same sixteen come back every time.
        /// </summary>
        public int[] GetUserColor()
        {
            return new[] { 0x408080, 0x0080ff, 0x800000, 0x8000ff, 0xffff80, 0xc080ff, 0x0000ff, 0x000040, 0x00ff00, 0x408000, 0x808080, 0xffff80, 0xff80ff, 0x000080, 0x808040, 0xff0080 };
        }

        public void SetUserColor(int[] colors)
        {
        }

        /// <summary>
        /// Per-instance counter behind GetMeshDefinitionSet; starts at 1 and rises by one with each
        /// ShowMeshDefinitionSetDialog.
        /// </summary>
        private int _meshDefinitionSetIndex = 1;

        /// <summary>
        /// Each call advances the set: after two calls on a fresh instance GetMeshDefinitionSet
        /// returns "Definition3". There is no upper bound.
        /// </summary>
        public bool ShowMeshDefinitionSetDialog()
        {
            System.Windows.Forms.MessageBox.Show("MeshDefinitionSetDialog");
            _meshDefinitionSetIndex++;
            return true;
        }

        public string GetMeshDefinitionSet()
        {
            return "Definition" + _meshDefinitionSetIndex;
        }

        /// <summary>
        /// Four rule names; the index stored by SetMeshWeldabilityRule is not checked against this
        /// count.
        /// </summary>
        public string[] GetMeshWeldabilityRules()
        {
            return new[] { "rule 1", "rule 2", "rule 3", "rule 4" };
        }

        /// <summary>
        /// Starts at 2 and holds whatever SetMeshWeldabilityRule last stored, without validation;
        /// GetMeshWeldabilityRule reads it back unchanged.
        /// </summary>
        private int _curMeshWeldabilityRule = 2;

        public void SetMeshWeldabilityRule(int curRule)
        {
            _curMeshWeldabilityRule = curRule;
        }

        public int GetMeshWeldabilityRule()
        {
            return _curMeshWeldabilityRule;
        }


        /// <summary>
        /// Shows the call name and reports success; no group type is changed.
        /// </summary>
        public bool ShowMeshGroupTypeDialog()
        {
            System.Windows.Forms.MessageBox.Show("MeshGroupTypeDialog");
            return true;
        }


        /// <summary>
        /// Shows the call name and reports success; no setting is changed.
        /// </summary>
        public bool ShowMeshSettingsDialog()
        {
            System.Windows.Forms.MessageBox.Show("MeshSettingsDialog");
            return true;
        }


        /// <summary>
        /// Allows command numbers below 20 only, a far stricter limit than IsCommandAllowed's
        /// 10000.
        /// </summary>
        public bool CommandIsAllowed(int commandNumber)
        {
            return commandNumber < 20;
        }

        /// <summary>
        /// The toolbar is not shown and the ref argument is left as passed.
        /// </summary>
        public void ShowToolbar(ref Toolbar toolbar)
        {
        }

        /// <summary>
        /// Instance table of six names indexed 0 to 5, read by ShowMaterialDialog and
        /// GetMaterialName; it is separate from the four records GetMaterialList builds.
        /// </summary>
        private string[] _materials = { "Stein", "Holz", "Stroh", "Mauerwerk", "Beton", "Stahl" };

        public void ShowMaterialDialog(ref int materialNum)
        {
            // materialNum is 0 to 5, or -1 for no material chosen yet, which picks 0 ("Stein").
            // Steps through the names and wraps, so 5 ("Stahl") goes to 0 ("Stein").
            int newMaterialNum = (materialNum + 1) % _materials.Length;
            // Only the old name is guarded: -1 shows "-", but any other out-of-range value throws
            // IndexOutOfRangeException while the message is built, before materialNum is changed
            // on the next line.
            string message = string.Format("{0} -> {1}", materialNum < 0 ? "-" : _materials[materialNum], _materials[newMaterialNum]);
            materialNum = newMaterialNum;
            System.Windows.Forms.MessageBox.Show(message, "Materialverwaltung");
        }

        /// <summary>
        /// Out-of-range numbers, negatives included, give an empty string instead of throwing: 4
        /// gives "Beton", 6 gives "".
        /// </summary>
        public string GetMaterialName(int materialNum)
        {
            if (materialNum >= 0 && materialNum < _materials.Length)
            {
                return _materials[materialNum];
            }
            return "";
        }

        /// <summary>
        /// Gives a null level for every id, so a caller must handle null.
        /// </summary>
        public void GetLevel(int levelId, out Level level)
        {
            level = null;
        }

        /// <summary>
        /// Builds four materials afresh on each call, with chapter numbers 1, 2, 4 and 7, and
        /// always returns true. Every hatch slot is filled by GetHatchDataWithIdent and every pen
        /// set assigns pens 1 to 5; only the first material sets the physical and group properties,
        /// the others keep their defaults.
        /// </summary>
        public bool GetMaterialList(out MaterialList materials)
        {
            materials = new MaterialList();

            var items = new List<Material>();


            var material = new Material();
            HatchData hatch;

            // Each hatch slot is given a new HatchData, read into the local, filled through ref by
            // GetHatchDataWithIdent and written back, so the slot ends up holding the filled
            // preset.
            material.HatchDataInScale1 = new HatchData();
            hatch = material.HatchDataInScale1;
            GetHatchDataWithIdent(ref hatch);
            material.HatchDataInScale1 = hatch;
            material.HatchData = new HatchData();
            hatch = material.HatchData;
            GetHatchDataWithIdent(ref hatch);
            material.HatchData = hatch;
            material.HatchDataInScale3 = new HatchData();
            hatch = material.HatchDataInScale3;
            GetHatchDataWithIdent(ref hatch);
            material.HatchDataInScale3 = hatch;

            // The same five pens, 1 to 5, are used for each scale and for the reinforcement
            // drawing.
            material.PenDataInScale1 = new MaterialAndScaleData();
            material.PenDataInScale1.ElementVisibleEdgesPen = 1;
            material.PenDataInScale1.ElementHiddenEdgesPen = 2;
            material.PenDataInScale1.CubeViewCuttingEdgesPen = 3;
            material.PenDataInScale1.CubeViewVisibleEdgesPen = 4;
            material.PenDataInScale1.CubeViewHiddenEdgesPen = 5;

            material.PenDataInScale2 = new MaterialAndScaleData();
            material.PenDataInScale2.ElementVisibleEdgesPen = 1;
            material.PenDataInScale2.ElementHiddenEdgesPen = 2;
            material.PenDataInScale2.CubeViewCuttingEdgesPen = 3;
            material.PenDataInScale2.CubeViewVisibleEdgesPen = 4;
            material.PenDataInScale2.CubeViewHiddenEdgesPen = 5;

            material.PenDataInScale3 = new MaterialAndScaleData();
            material.PenDataInScale3.ElementVisibleEdgesPen = 1;
            material.PenDataInScale3.ElementHiddenEdgesPen = 2;
            material.PenDataInScale3.CubeViewCuttingEdgesPen = 3;
            material.PenDataInScale3.CubeViewVisibleEdgesPen = 4;
            material.PenDataInScale3.CubeViewHiddenEdgesPen = 5;

            material.HatchDataInReinforcementDrawing = new HatchData();
            hatch = material.HatchDataInReinforcementDrawing;
            GetHatchDataWithIdent(ref hatch);
            material.HatchDataInReinforcementDrawing = hatch;
            material.PenDataInReinforcementDrawing = new MaterialAndScaleData();
            material.PenDataInReinforcementDrawing.ElementVisibleEdgesPen = 1;
            material.PenDataInReinforcementDrawing.ElementHiddenEdgesPen = 2;
            material.PenDataInReinforcementDrawing.CubeViewCuttingEdgesPen = 3;
            material.PenDataInReinforcementDrawing.CubeViewVisBoundaryEdgesPen = 4;
            material.PenDataInReinforcementDrawing.CubeViewHiddenEdgesPen = 5;

            material.HatchDataVisibleFaces = new HatchData();
            hatch = material.HatchDataVisibleFaces;
            GetHatchDataWithIdent(ref hatch);
            material.HatchDataVisibleFaces = hatch;
            material.EnabledHatchDataVisibleFaces = true;
            material.HatchDataHiddenCuttingFaces = new HatchData();
            hatch = material.HatchDataHiddenCuttingFaces;
            GetHatchDataWithIdent(ref hatch);
            material.HatchDataHiddenCuttingFaces = hatch;
            material.EnabledHatchDataHiddenCuttingFaces = false;

            // Only this first material sets classification, thermal expansion, elastic values,
            // weight, group number and priority; Color3d is the BgrFromColor result for Green.
            material.ShortName = "Beton 1";
            material.Description = "Material Beschreibung";
            material.NumberOfChapter = 1;
            material.Type = 0;
            material.Classification = "Classi";
            material.CoefficientThermalExpansion = 2.03;
            material.Color3d = StrakonUtil.StrakonColor.BgrFromColor(System.Drawing.Color.Green);
            material.GroupNumber = "0001";
            material.GroupString = "Text0001";
            material.ModulusElasticity = 0.321456;
            material.PoissonsRatio = 0.01;
            material.Priority = 4711;
            material.SpecificWeight = 0.0909;

            // This later assignment replaces "Material Beschreibung", so the description read back
            // is " Hallo Welt" with its leading space.
            material.Description = " Hallo Welt";

            items.Add(material);

            material = new Material();
            material.HatchDataInScale1 = new HatchData();
            hatch = material.HatchDataInScale1;
            GetHatchDataWithIdent(ref hatch);
            material.HatchDataInScale1 = hatch;
            material.HatchData = new HatchData();
            hatch = material.HatchData;
            GetHatchDataWithIdent(ref hatch);
            material.HatchData = hatch;
            material.HatchDataInScale3 = new HatchData();
            hatch = material.HatchDataInScale3;
            GetHatchDataWithIdent(ref hatch);
            material.HatchDataInScale3 = hatch;

            material.PenDataInScale1 = new MaterialAndScaleData();
            material.PenDataInScale1.ElementVisibleEdgesPen = 1;
            material.PenDataInScale1.ElementHiddenEdgesPen = 2;
            material.PenDataInScale1.CubeViewCuttingEdgesPen = 3;
            material.PenDataInScale1.CubeViewVisibleEdgesPen = 4;
            material.PenDataInScale1.CubeViewHiddenEdgesPen = 5;

            material.PenDataInScale2 = new MaterialAndScaleData();
            material.PenDataInScale2.ElementVisibleEdgesPen = 1;
            material.PenDataInScale2.ElementHiddenEdgesPen = 2;
            material.PenDataInScale2.CubeViewCuttingEdgesPen = 3;
            material.PenDataInScale2.CubeViewVisibleEdgesPen = 4;
            material.PenDataInScale2.CubeViewHiddenEdgesPen = 5;

            material.PenDataInScale3 = new MaterialAndScaleData();
            material.PenDataInScale3.ElementVisibleEdgesPen = 1;
            material.PenDataInScale3.ElementHiddenEdgesPen = 2;
            material.PenDataInScale3.CubeViewCuttingEdgesPen = 3;
            material.PenDataInScale3.CubeViewVisibleEdgesPen = 4;
            material.PenDataInScale3.CubeViewHiddenEdgesPen = 5;

            material.HatchDataInReinforcementDrawing = new HatchData();
            hatch = material.HatchDataInReinforcementDrawing;
            GetHatchDataWithIdent(ref hatch);
            material.HatchDataInReinforcementDrawing = hatch;
            material.PenDataInReinforcementDrawing = new MaterialAndScaleData();
            material.PenDataInReinforcementDrawing.ElementVisibleEdgesPen = 1;
            material.PenDataInReinforcementDrawing.ElementHiddenEdgesPen = 2;
            material.PenDataInReinforcementDrawing.CubeViewCuttingEdgesPen = 3;
            material.PenDataInReinforcementDrawing.CubeViewVisBoundaryEdgesPen = 4;
            material.PenDataInReinforcementDrawing.CubeViewHiddenEdgesPen = 5;

            material.HatchDataVisibleFaces = new HatchData();
            hatch = material.HatchDataVisibleFaces;
            GetHatchDataWithIdent(ref hatch);
            material.HatchDataVisibleFaces = hatch;
            material.EnabledHatchDataVisibleFaces = true;
            material.HatchDataHiddenCuttingFaces = new HatchData();
            hatch = material.HatchDataHiddenCuttingFaces;
            GetHatchDataWithIdent(ref hatch);
            material.HatchDataHiddenCuttingFaces = hatch;
            // Unlike the first material, this one also enables the hidden cutting faces hatch.
            material.EnabledHatchDataHiddenCuttingFaces = true;

            // The short name holds umlauts and ß; description and chapter are the only other
            // properties set.
            material.ShortName = "Mäteriäl möt Ümläüten und ßonderzeichen";
            material.Description = "Material 2";
            material.NumberOfChapter = 2;
            material.Type = 0;

            items.Add(material);

            material = new Material();

            material.HatchDataInScale1 = new HatchData();
            hatch = material.HatchDataInScale1;
            GetHatchDataWithIdent(ref hatch);
            material.HatchDataInScale1 = hatch;
            material.HatchData = new HatchData();
            hatch = material.HatchData;
            GetHatchDataWithIdent(ref hatch);
            material.HatchData = hatch;
            material.HatchDataInScale3 = new HatchData();
            hatch = material.HatchDataInScale3;
            GetHatchDataWithIdent(ref hatch);
            material.HatchDataInScale3 = hatch;

            material.PenDataInScale1 = new MaterialAndScaleData();
            material.PenDataInScale1.ElementVisibleEdgesPen = 1;
            material.PenDataInScale1.ElementHiddenEdgesPen = 2;
            material.PenDataInScale1.CubeViewCuttingEdgesPen = 3;
            material.PenDataInScale1.CubeViewVisibleEdgesPen = 4;
            material.PenDataInScale1.CubeViewHiddenEdgesPen = 5;

            material.PenDataInScale2 = new MaterialAndScaleData();
            material.PenDataInScale2.ElementVisibleEdgesPen = 1;
            material.PenDataInScale2.ElementHiddenEdgesPen = 2;
            material.PenDataInScale2.CubeViewCuttingEdgesPen = 3;
            material.PenDataInScale2.CubeViewVisibleEdgesPen = 4;
            material.PenDataInScale2.CubeViewHiddenEdgesPen = 5;

            material.PenDataInScale3 = new MaterialAndScaleData();
            material.PenDataInScale3.ElementVisibleEdgesPen = 1;
            material.PenDataInScale3.ElementHiddenEdgesPen = 2;
            material.PenDataInScale3.CubeViewCuttingEdgesPen = 3;
            material.PenDataInScale3.CubeViewVisibleEdgesPen = 4;
            material.PenDataInScale3.CubeViewHiddenEdgesPen = 5;

            material.HatchDataInReinforcementDrawing = new HatchData();
            hatch = material.HatchDataInReinforcementDrawing;
            GetHatchDataWithIdent(ref hatch);
            material.HatchDataInReinforcementDrawing = hatch;
            material.PenDataInReinforcementDrawing = new MaterialAndScaleData();
            material.PenDataInReinforcementDrawing.ElementVisibleEdgesPen = 1;
            material.PenDataInReinforcementDrawing.ElementHiddenEdgesPen = 2;
            material.PenDataInReinforcementDrawing.CubeViewCuttingEdgesPen = 3;
            material.PenDataInReinforcementDrawing.CubeViewVisBoundaryEdgesPen = 4;
            material.PenDataInReinforcementDrawing.CubeViewHiddenEdgesPen = 5;

            material.HatchDataVisibleFaces = new HatchData();
            hatch = material.HatchDataVisibleFaces;
            GetHatchDataWithIdent(ref hatch);
            material.HatchDataVisibleFaces = hatch;
            // After the preset is filled, the visible faces hatch gets Green and type 3,
            // overriding the preset's color 4711 and type 2; the hidden cutting faces hatch gets
            // Aqua and type 3 the same way below.
            material.HatchDataVisibleFaces.Color = StrakonUtil.StrakonColor.BgrFromColor(System.Drawing.Color.Green);
            material.HatchDataVisibleFaces.Type = 3;
            material.EnabledHatchDataVisibleFaces = true;
            material.HatchDataHiddenCuttingFaces = new HatchData();
            hatch = material.HatchDataHiddenCuttingFaces;
            GetHatchDataWithIdent(ref hatch);
            material.HatchDataHiddenCuttingFaces = hatch;
            material.HatchDataHiddenCuttingFaces.Color = StrakonUtil.StrakonColor.BgrFromColor(System.Drawing.Color.Aqua);
            material.HatchDataHiddenCuttingFaces.Type = 3;
            material.EnabledHatchDataHiddenCuttingFaces = true;

            material.ShortName = "Material 4";
            material.Description = "Material 66";
            material.NumberOfChapter = 4;
            material.Type = 0;

            items.Add(material);

            material = new Material();

            material.HatchDataInScale1 = new HatchData();
            hatch = material.HatchDataInScale1;
            GetHatchDataWithIdent(ref hatch);
            material.HatchDataInScale1 = hatch;
            material.HatchData = new HatchData();
            hatch = material.HatchData;
            GetHatchDataWithIdent(ref hatch);
            material.HatchData = hatch;
            material.HatchDataInScale3 = new HatchData();
            hatch = material.HatchDataInScale3;
            GetHatchDataWithIdent(ref hatch);
            material.HatchDataInScale3 = hatch;

            material.PenDataInScale1 = new MaterialAndScaleData();
            material.PenDataInScale1.ElementVisibleEdgesPen = 1;
            material.PenDataInScale1.ElementHiddenEdgesPen = 2;
            material.PenDataInScale1.CubeViewCuttingEdgesPen = 3;
            material.PenDataInScale1.CubeViewVisibleEdgesPen = 4;
            material.PenDataInScale1.CubeViewHiddenEdgesPen = 5;

            material.PenDataInScale2 = new MaterialAndScaleData();
            material.PenDataInScale2.ElementVisibleEdgesPen = 1;
            material.PenDataInScale2.ElementHiddenEdgesPen = 2;
            material.PenDataInScale2.CubeViewCuttingEdgesPen = 3;
            material.PenDataInScale2.CubeViewVisibleEdgesPen = 4;
            material.PenDataInScale2.CubeViewHiddenEdgesPen = 5;

            material.PenDataInScale3 = new MaterialAndScaleData();
            material.PenDataInScale3.ElementVisibleEdgesPen = 1;
            material.PenDataInScale3.ElementHiddenEdgesPen = 2;
            material.PenDataInScale3.CubeViewCuttingEdgesPen = 3;
            material.PenDataInScale3.CubeViewVisibleEdgesPen = 4;
            material.PenDataInScale3.CubeViewHiddenEdgesPen = 5;

            material.HatchDataInReinforcementDrawing = new HatchData();
            hatch = material.HatchDataInReinforcementDrawing;
            GetHatchDataWithIdent(ref hatch);
            material.HatchDataInReinforcementDrawing = hatch;
            material.PenDataInReinforcementDrawing = new MaterialAndScaleData();
            material.PenDataInReinforcementDrawing.ElementVisibleEdgesPen = 1;
            material.PenDataInReinforcementDrawing.ElementHiddenEdgesPen = 2;
            material.PenDataInReinforcementDrawing.CubeViewCuttingEdgesPen = 3;
            material.PenDataInReinforcementDrawing.CubeViewVisBoundaryEdgesPen = 4;
            material.PenDataInReinforcementDrawing.CubeViewHiddenEdgesPen = 5;

            material.HatchDataVisibleFaces = new HatchData();
            hatch = material.HatchDataVisibleFaces;
            GetHatchDataWithIdent(ref hatch);
            material.HatchDataVisibleFaces = hatch;
            material.HatchDataVisibleFaces.Color = StrakonUtil.StrakonColor.BgrFromColor(System.Drawing.Color.Green);
            material.HatchDataVisibleFaces.Type = 3;
            // Same overrides as the third material, but the visible faces hatch is disabled here.
            material.EnabledHatchDataVisibleFaces = false;
            material.HatchDataHiddenCuttingFaces = new HatchData();
            hatch = material.HatchDataHiddenCuttingFaces;
            GetHatchDataWithIdent(ref hatch);
            material.HatchDataHiddenCuttingFaces = hatch;
            material.HatchDataHiddenCuttingFaces.Color = StrakonUtil.StrakonColor.BgrFromColor(System.Drawing.Color.Aqua);
            material.HatchDataHiddenCuttingFaces.Type = 3;
            material.EnabledHatchDataHiddenCuttingFaces = true;

            material.ShortName = "Material 7";
            material.Description = "Material Beschreibung";
            material.NumberOfChapter = 7;
            // Type 1 makes this the only material not of type 0.
            material.Type = 1;

            items.Add(material);

            materials.Items = items;

            return true;
        }

        /// <summary>
        /// Three names with numbers 0 to 2 at matching indexes; maxNumber is a fixed 4711 that none
        /// of the numbers reaches.
        /// </summary>
        public void GetMaterialGroups(out string[] names, out int[] numbers, out int maxNumber)
        {
            names = new string[] { "bli", "bla", "blu" };
            numbers = new int[] { 0, 1, 2 };
            maxNumber = 4711;
        }

        /// <summary>
        /// Announces the call; the groups passed are not stored, so GetMaterialGroups keeps
        /// returning the same three.
        /// </summary>
        public void SetMaterialGroups(string[] names, int[] numbers, int maxNumber)
        {
            System.Windows.Forms.MessageBox.Show("SetMaterialGroups");
        }

        /// <summary>
        /// Replaces the caller's object with a new one holding fixed access values, so anything the
        /// caller set before is lost.
        /// </summary>
        public void GetPTSAccessData(ref PTSAccessData accessData)
        {
            accessData = new PTSAccessData();
            accessData.Password = "abcdefgh";
            accessData.UserName = "PTSTester";
            accessData.Url = "https://pts.example";
            accessData.PtsName = "MSystem";
        }

        /// <summary>
        /// Shows every field in one message, one per line, and stores nothing; a later
        /// GetPTSAccessData returns the fixed values again.
        /// </summary>
        public void SetPTSAccessData(ref PTSAccessData accessData)
        {
            var msg = "SetPTSAccessData" + "\n"
                      + "Passwort: " + accessData.Password + "\n"
                      + "Benutzername: " + accessData.UserName + "\n"
                      + "URL:" + accessData.Url + "\n"
                      + "PTS: " + accessData.PtsName;
            System.Windows.Forms.MessageBox.Show(msg);
        }

        /// <summary>
        /// Two parallel arrays: material 2 has about 1.1e9, material 4 about 2.2e8 and material 1
        /// about 3.3e8. The material numbers are not in sorted order.
        /// </summary>
        public void GetCubeModelMaterialVolume(out int[] materialNumber, out double[] materialVolume)
        {
            materialNumber = new int[] { 2, 4, 1 };
            materialVolume = new double[] { 1.111111112e+009, 2.22222224E+08, 3.33333331E+08 };

        }

        /// <summary>
        /// A newly constructed, empty property set for any source and file.
        /// </summary>
        public void GetModelProperties(string sourcename, string filename, out PropertiesBase properties)
        {
            properties = new PropertiesBase();
        }



        /// <summary>
        /// A newly constructed, empty sub-object list for any source and file.
        /// </summary>
        public void GetModelSubObjects(string sourceName, string fileName, out SubObjectList subObjects)
        {
            subObjects = new SubObjectList();
        }

        /// <summary>
        /// The input unit is always metres.
        /// </summary>
        public string GetInputUnit()
        {
            return "m";
        }

        /// <summary>
        /// Every value gives "m", the same as GetInputUnit.
        /// </summary>
        public string GetLengthUnit(int value)
        {
            return "m";
        }

        /// <summary>
        /// Returns 0 and leaves the polygon as passed.
        /// </summary>
        public int EvaluateFhs(ref Polygon2D coords)
        {
            return 0;
        }

        /// <summary>
        /// Shows a notice instead of opening help.
        /// </summary>
        public void ShowCurrentHelp()
        {
            System.Windows.Forms.MessageBox.Show("Help");
        }

        /// <summary>
        /// Reports a test build; IsStudentVersion, IsDeveloperVersion and IsPreviewVersion all
        /// report false.
        /// </summary>
        public bool IsTestVersion()
        {
            return true;
        }

        public bool IsStudentVersion()
        {
            return false;
        }

        /// <summary>
        /// Joins the host folder, "temp" and path with Path.Combine, so "a.tmp" becomes &lt;host
        /// folder&gt;\temp\a.tmp; a rooted path argument replaces the two leading parts, as
        /// Path.Combine does.
        /// </summary>
        public string GetStrakonTempPath(string path)
        {
            return System.IO.Path.Combine(StrakonUtil.Config.StrakonDirectory, "temp", path);
        }

        /// <summary>
        /// The standard settings file under the host folder's "vorein" subfolder; the file is not
        /// checked for existence.
        /// </summary>
        public string GetStandardSetFile()
        {
            return System.IO.Path.Combine(StrakonUtil.Config.StrakonDirectory, "vorein", "standard.set");
        }

        /// <summary>
        /// Reports success and leaves path unexpanded.
        /// </summary>
        public bool ExpandPath(ref string path)
        {
            return true;
        }

        public bool GetSystemPath(bool makeDir, string entryName, string fileName, out string path)
        {
            // The file name is joined with a backslash inside the second argument before
            // Path.Combine. An absolute or rooted file name is therefore not recognised as one.
            // Every other entry lies in the host folder's "Test", and the result is always true.
            switch (entryName)
            {
                // For example, entry "publish" with file "a.pdf" gives <host
                // folder>\publish\a.pdf. A null file name concatenates as empty, giving the
                // subfolder itself with a trailing backslash. makeDir is not read, so no folder is
                // created.
                case "publish":
                    path = System.IO.Path.Combine(StrakonUtil.Config.StrakonDirectory, "publish\\" + fileName);
                    break;
                case "plotrei":
                    path = System.IO.Path.Combine(StrakonUtil.Config.StrakonDirectory, "plotrei\\" + fileName);
                    break;
                case "fikoda.dat":
                    path = System.IO.Path.Combine(StrakonUtil.Config.StrakonDirectory, "fiko\\" + fileName);
                    break;
                case "material.sys":
                    path = System.IO.Path.Combine(StrakonUtil.Config.StrakonDirectory, "ftele\\" + fileName);
                    break;
                case "Spool.Dir":
                    path = System.IO.Path.Combine(StrakonUtil.Config.StrakonDirectory, "Spool.Dir\\" + fileName);
                    break;
                case "cranes":
                    path = System.IO.Path.Combine(StrakonUtil.Config.StrakonDirectory, "cranes\\" + fileName);
                    break;
                // "plotter.ger" is the only entry whose file sits directly in the host folder,
                // with no subfolder.
                case "plotter.ger":
                    path = System.IO.Path.Combine(StrakonUtil.Config.StrakonDirectory, fileName);
                    break;
                default:
                    // Only this branch maps a null file name to empty explicitly; the result is
                    // then the "Test" folder itself.
                    path = System.IO.Path.Combine(StrakonUtil.Config.StrakonDirectory, "Test", fileName ?? "");
                    break;
            }
            return true;
        }

        /// <summary>
        /// Returns the relative name "Test" for every entry and file, not a path under the host
        /// folder as GetSystemPath's default branch does.
        /// </summary>
        public bool GetSystemPathWithoutResolver(bool makeDir, string entryName, string fileName, out string path)
        {
            path = "Test";
            return true;
        }

        /// <summary>
        /// Four entries have synonyms; any other name, null included, gets an empty string.
        /// "archivdb" has a synonym but no path in GetSystemPathFromSynonym.
        /// </summary>
        public string GetSystemSynonym(string entryName)
        {
            string synName = "";
            switch (entryName)
            {
                case "matte.dat":
                    synName = "matte-1";
                    break;
                case "elkdat.000":
                    synName = "3d-1";
                    break;
                case "plotrei":
                    synName = "plot-1";
                    break;
                case "archivdb":
                    synName = "rrr";
                    break;
            }
            return synName;
        }

        /// <summary>
        /// The path depends only on entryName: synName is not read, so every synonym of one entry
        /// gives the same fixed folder. Unknown entries give an empty string.
        /// </summary>
        public string GetSystemPathFromSynonym(string entryName, string synName)
        {
            string path = "";
            switch (entryName)
            {
                case "matte.dat":
                    path = "c:/matten";
                    break;
                case "elkdat.000":
                    path = "c:/3d";
                    break;
                case "plotrei":
                    path = "c:/plotrei";
                    break;
            }
            return path;
        }

        /// <summary>
        /// Checks the known entries in turn: any unlisted name, null included, falls to "mat-1"
        /// with the relative folder "matten", while the empty name gives "3d-1" with "3d". Most
        /// paths are relative folder names; "material.sys" and "ftele" give paths from the
        /// configuration. Always true.
        /// </summary>
        public bool GetSystemPathAndCurrentSynonym(string entryName, out string name, out string path)
        {
            if (entryName == "vorein.000")
            {
                name = "vorein-1";
                path = "vorein";
            }
            else if (entryName == "material.sys")
            {
                name = "material-1";
                path = StrakonUtil.Config.DataDirectory;
            }
            else if (entryName == "stahl.sys")
            {
                name = "stahl-1";
                path = "stahl";
            }
            else if (entryName == "diaset.000")
            {
                name = "ebenen-1";
                path = "ebenen";
            }
            else if (entryName == "ftele")
            {
                name = "ftele-1";
                path = StrakonUtil.Config.StrakonDirectory + "\\ftele";
            }

            else if (entryName == "")
            {
                name = "3d-1";
                path = "3d";
            }
            else
            {
                name = "mat-1";
                path = "matten";
            }
            return true;
        }

        /// <summary>
        /// Each known entry gets two synonyms with activeIndex 1; any other name gets the two mesh
        /// synonyms. The return value is 1 for every entry name.
        /// </summary>
        public int GetAllSynonyms(string entryName, out string[] names, out string[] paths, out int activeIndex)
        {
            switch (entryName)
            {
                case "ftele":
                    names = new[] { "ftele-1", "ftele-2" };
                    paths = new[] { StrakonUtil.Config.StrakonDirectory + "\\ftele", StrakonUtil.Config.StrakonDirectory + "\\ftele" };
                    activeIndex = 1;
                    break;
                case "elkdat.000":
                    names = new[] { "3d-1", "3d-2" };
                    paths = new[] { "c:\\source\\data\\3d", @"c:\source\data\3d2\!1" };
                    activeIndex = 1;
                    break;
                default:
                    names = new[] { "matte-1", "matte-2" };
                    paths = new[] { @"c:\source\data\matten", @"c:\source\data\matten\!1" };
                    activeIndex = 1;
                    break;
            }
            return 1;
        }

        /// <summary>
        /// Announces the call; the synonyms passed are not stored, so GetAllSynonyms keeps
        /// returning its fixed lists.
        /// </summary>
        public void SetAllSynonyms(string entryName, string[] names, string[] paths, int activeIndex)
        {
            System.Windows.Forms.MessageBox.Show("SetAllSynonyms");
        }

        /// <summary>
        /// Shows the call name and reports 1; name is not read.
        /// </summary>
        public int OpenAllSystemSynonyms(string name)
        {
            System.Windows.Forms.MessageBox.Show("OpenAllSystemSynonyms");

            return 1;
        }

        /// <summary>
        /// Shows the call name and reports 1; nothing is saved.
        /// </summary>
        public int SaveAllSystemSynonyms(string name)
        {
            System.Windows.Forms.MessageBox.Show("SaveAllSystemSynonyms");

            return 1;
        }

        /// <summary>
        /// The same fixed alternate folder for every entry.
        /// </summary>
        public string GetSystemSynonymAlternatePath(string entryname)
        {
            return "c:/";
        }

        /// <summary>
        /// Announces the call; the alternate path is not stored.
        /// </summary>
        public void SetSystemSynonymAlternatePath(string entryName, string name)
        {
            System.Windows.Forms.MessageBox.Show("SetSystemSynonymAlternatePath");
        }

        /// <summary>
        /// The description "Test" for every entry.
        /// </summary>
        public string GetSystemSynonymDescription(string entryName)
        {
            return "Test";
        }

        /// <summary>
        /// Fixed file names for every entry; neither argument is read, and GetScheduleExportFile
        /// below does the same with "test.xlsx".
        /// </summary>
        public string GetListTemplateFile(string entryName, string defaultName)
        {
            return "test.xml";
        }

        public string GetScheduleExportFile(string entryName, string defaultName)
        {
            return "test.xlsx";
        }

        /// <summary>
        /// volume and weight stay as passed after the notice.
        /// </summary>
        public void SetDrawingDataVolumeAndWeight(ref double volume, ref double weight)
        {
            System.Windows.Forms.MessageBox.Show("SetDrawingDataVolumeAndWeight");
        }


        /// <summary>
        /// One shared list for the whole process. GetLayerList fills it once and returns the same
        /// object afterwards, so layers a caller edits in it are seen by every later GetLayerList,
        /// OpenLayerSet and GetLayerListForPrint.
        /// </summary>
        private static LayerList _layerList = new LayerList();


        public LayerList GetLayerList()
        {
            // Selects which sample list is built while the shared list is empty: 0 builds the four
            // named layers below, 1 builds ten layers numbered 0 to 9.
            const int method = 0;
            // Four layers with scattered numbers (124, 332, 876, 877). Only the second is active,
            // and the last two start hidden. An unset list reads back empty from the data library.
            if ((_layerList.Items == null || _layerList.Items.Count == 0) && method == 0)
            {
                var list = new List<Layer>();

                var item = new Layer();
                item.Text = "1.Layer abc 123";
                item.Number = 124;
                item.Visible = true;
                list.Add(item);

                item = new Layer();
                item.Text = "+2.Layer abc 789";
                item.Number = 332;
                item.Visible = true;
                item.Active = true;
                list.Add(item);

                item = new Layer();
                item.Text = "3.Layer abc";
                item.Number = 876;
                item.Visible = false;
                list.Add(item);

                item = new Layer();
                item.Text = "4.Layer abc2";
                item.Number = 877;
                item.Visible = false;
                list.Add(item);

                _layerList.Items = list;
                return _layerList;
            }
            else if ((_layerList.Items == null || _layerList.Items.Count == 0) && method == 1)
            {
                // Ten visible layers with Number i and Text "i.Layer abc i", for example "3.Layer
                // abc 3" for i = 3; unlike the first branch this one falls through to the shared
                // return below.
                var list = new List<Layer>();

                const int max = 10;
                for (int i=0; i<max; i++)
                {
                    var item = new Layer();
                    item.Text = string.Format("{0}.Layer abc {0}", i);
                    item.Number = i;
                    item.Visible = true;
                    list.Add(item);
                }

                _layerList.Items = list;
            }
            // Reached once the list has items: the stored object is returned unchanged, whatever a
            // caller did to it.
            return _layerList;
        }

        /// <summary>
        /// A one-element array holding 0.
        /// </summary>
        public int[] GetLayerUsed()
        {
            return new int[1];
        }

        /// <summary>
        /// Last group name passed to ChangeLayerGroup or ChangeLayerGroupForSet; static, and only
        /// read back into those methods' own messages.
        /// </summary>
        private static string _actualLayerGroupName = "";

        /// <summary>
        /// Four group names with "keine" first; actual is always 0 and does not follow
        /// _actualLayerGroupName.
        /// </summary>
        public string[] GetLayerGroups(int plannr, out int actual)
        {
            var groupNames = new[] { "keine", "Layer1", "Layer2", "Layer3" };
            actual = 0;
            return groupNames;
        }

        /// <summary>
        /// Records the group name and announces it; layerList is not changed and plannr is not
        /// read.
        /// </summary>
        public void ChangeLayerGroup(int plannr, string layerGroupName, ref LayerList layerList)
        {
            _actualLayerGroupName = layerGroupName;

            System.Windows.Forms.MessageBox.Show("Es wird in die Ebenengruppe " + _actualLayerGroupName + " gewechselt!", "Hinweis", System.Windows.Forms.MessageBoxButtons.OK);
        }

        /// <summary>
        /// Announces saving only; neither the group name nor the list is stored.
        /// </summary>
        public void SetLayerGroup(string layerGroupName, ref LayerList layerList)
        {
            System.Windows.Forms.MessageBox.Show("Ebenengruppe speichern", "Hinweis", System.Windows.Forms.MessageBoxButtons.OK);
        }

        /// <summary>
        /// Announces deleting only; GetLayerGroups still lists the same four groups.
        /// </summary>
        public void RemoveLayerGroup(string layerGroupName)
        {
            System.Windows.Forms.MessageBox.Show("Ebenengruppe löschen", "Hinweis", System.Windows.Forms.MessageBoxButtons.OK);
        }

        /// <summary>
        /// Only a notice: the list passed is not copied into the shared _layerList, though a caller
        /// that edited the object GetLayerList returned has already changed it.
        /// </summary>
        public void UpdateLayerList(ref LayerList layerList, bool refresh)
        {
            System.Windows.Forms.MessageBox.Show("Ebenenliste wurde geändert", "Hinweis", System.Windows.Forms.MessageBoxButtons.OK);
        }

        public void ShowLayerAdminDialog()
        {
        }

        /// <summary>
        /// Hands the caller the shared layer list, whatever layerSetName is; edits on it change the
        /// list every later call sees.
        /// </summary>
        public void OpenLayerSet(string layerSetName, ref LayerList layerList)
        {
            layerList = GetLayerList();
            System.Windows.Forms.MessageBox.Show("Ebenenset wählen", "Hinweis", System.Windows.Forms.MessageBoxButtons.OK);
        }

        /// <summary>
        /// Shows the same text as OpenLayerSet and saves nothing.
        /// </summary>
        public void SaveLayerSet(string layerSetName, ref LayerList layerList)
        {
            System.Windows.Forms.MessageBox.Show("Ebenenset wählen", "Hinweis", System.Windows.Forms.MessageBoxButtons.OK);
        }

        /// <summary>
        /// Announces copying only; neither set name is read.
        /// </summary>
        public void CopyLayerSet(string source, string target)
        {
            System.Windows.Forms.MessageBox.Show("Ebenenset kopieren", "Hinweis", System.Windows.Forms.MessageBoxButtons.OK);
        }

        /// <summary>
        /// An empty but non-null item list; type and defaulLayer are not read.
        /// </summary>
        public SpecificAssignmentItemList GetElementSpecificAssignments(int type, int defaulLayer)
        {
            var specificAssignmentItemList = new SpecificAssignmentItemList();
            specificAssignmentItemList.Items = new List<SpecificAssignmentItem>();
            return specificAssignmentItemList;
        }

        /// <summary>
        /// Same empty list as GetElementSpecificAssignments, for any set name.
        /// </summary>
        public SpecificAssignmentItemList GetElementSpecificAssignmentsForSet(string layerSetName, int type, int defaulLayer)
        {
            var specificAssignmentItemList = new SpecificAssignmentItemList();
            specificAssignmentItemList.Items = new List<SpecificAssignmentItem>();
            return specificAssignmentItemList;
        }

        /// <summary>
        /// A newly constructed default item for any type and layer.
        /// </summary>
        public SpecificAssignmentItem GetElementSpecificAssignmentDefault(int type, int defaulLayer)
        {
            return new SpecificAssignmentItem();
        }

        /// <summary>
        /// The assignments passed are discarded, so the getters keep returning empty lists.
        /// </summary>
        public void SetElementSpecificAssignments(int type, ref SpecificAssignmentItemList items)
        {
        }

        public void SetElementSpecificAssignmentsForSet(string layerSetName, int type, ref SpecificAssignmentItemList items)
        {
        }

        /// <summary>
        /// Layers 0, 1 and 2 paired by index with 0, 1 and 0, for any set name.
        /// </summary>
        public void GetElementAssignmentForSet(string layerSetName, out int[] layerNumbers, out int[] specifics)
        {
            layerNumbers = new[] { 0, 1, 2 };
            specifics = new[] { 0, 1, 0 };
        }

        public void SetElementAssignmentForSet(string layerSetName, int[] layerNumbers, int[] specifics)
        {
        }

        /// <summary>
        /// Returns 0 and leaves layerList as passed.
        /// </summary>
        public int GetLayerListForSet(string layerSetName, ref LayerList layerList)
        {
            return 0;
        }

        /// <summary>
        /// Returns 0; nothing is stored for the set.
        /// </summary>
        public int SetLayerListForSet(string layerSetName, ref LayerList layerList)
        {
            return 0;
        }

        /// <summary>
        /// Same four groups and actual 0 as GetLayerGroups, for any set name.
        /// </summary>
        public string[] GetLayerGroupsForSet(string layerSetName, out int actual)
        {
            var groupNames = new[] { "keine", "Layer1", "Layer2", "Layer3" };
            actual = 0;
            return groupNames;
        }

        public void SetLayerGroupForSet(string layerSetName, string layerGroupName, ref LayerList layerList)
        {
            System.Windows.Forms.MessageBox.Show("Ebenengruppe speichern", "Hinweis", System.Windows.Forms.MessageBoxButtons.OK);
        }

        public void RemoveLayerGroupForSet(string layerSetName, string layerGroupName)
        {
            System.Windows.Forms.MessageBox.Show("Ebenengruppe löschen", "Hinweis", System.Windows.Forms.MessageBoxButtons.OK);
        }

        /// <summary>
        /// Writes the same shared field as ChangeLayerGroup, so the last change through either
        /// method wins.
        /// </summary>
        public void ChangeLayerGroupForSet(string layerSetName, string layerGroupName, ref LayerList layerList)
        {
            _actualLayerGroupName = layerGroupName;

            System.Windows.Forms.MessageBox.Show("Es wird in die Ebenengruppe " + _actualLayerGroupName + " gewechselt!", "Hinweis", System.Windows.Forms.MessageBoxButtons.OK);
        }

        /// <summary>
        /// Every print index gets the shared list from GetLayerList.
        /// </summary>
        public LayerList GetLayerListForPrint(int Index)
        {
            return GetLayerList();
        }

        /// <summary>
        /// Announces writing only; the print list is not stored.
        /// </summary>
        public void SetLayerListForPrint(int Index, ref LayerList layerList)
        {
            System.Windows.Forms.MessageBox.Show("Ebenenliste wurde geschrieben", "Hinweis", System.Windows.Forms.MessageBoxButtons.OK);
        }

        /// <summary>
        /// Fixed strings for all four outputs; always true.
        /// </summary>
        public bool GetStrakonVersion(out string version, out string copyright, out string module, out string revision)
        {
            version = "Version";
            copyright = "Copyright";
            module = "Module";
            revision = "123";
            return true;
        }

        /// <summary>
        /// Looks for name + ".emf" first, then name + ".wmf", and returns the first that exists:
        /// with both "plan.emf" and "plan.wmf" present it returns "plan.emf". Nothing is plotted; a
        /// missing file gives an empty path and false.
        /// </summary>
        public bool FastplotToWmf(string name, out string pathToMetafile)
        {
            if (System.IO.File.Exists(name + ".emf"))
            {
                pathToMetafile = name + ".emf";
                return true;
            }
            if (System.IO.File.Exists(name + ".wmf"))
            {
                pathToMetafile = name + ".wmf";
                return true;
            }
            pathToMetafile = string.Empty;
            return false;
        }

        /// <summary>
        /// Finds an existing name + ".png" only; xSize and ySize are not used to render anything.
        /// </summary>
        public bool FastplotToPng(string name, out string pathToPngFile, int xSize, int ySize)
        {
            if (System.IO.File.Exists(name + ".png"))
            {
                pathToPngFile = name + ".png";
                return true;
            }
            pathToPngFile = string.Empty;
            return false;
        }

        /// <summary>
        /// customName is not read: the lookup is the same as FastplotToPng.
        /// </summary>
        public bool FastplotToPngCustomName(string customName, string name, out string pathToPngFile, int xSize, int ySize)
        {
            if (System.IO.File.Exists(name + ".png"))
            {
                pathToPngFile = name + ".png";
                return true;
            }
            pathToPngFile = string.Empty;
            return false;
        }

        /// <summary>
        /// A fixed length of 200.0 at angle 0.0 for every mode.
        /// </summary>
        public bool GetElementLength(int mode, out double length, out double angle)
        {
            length = 200.0;
            angle = 0.0;
            return true;
        }

        /// <summary>
        /// Color.ToArgb packs alpha, red, green and blue into one int; with alpha 255 the high bit
        /// is set, so the value is negative.
        /// </summary>
        public int GetDrawingBackground()
        {
            return System.Drawing.Color.Turquoise.ToArgb();
        }

        /// <summary>
        /// Returns the input unexpanded after the notice, so placeholders in str come back as they
        /// were.
        /// </summary>
        public string ExpandPlaceholderString(string str)
        {
            // Dummy
            System.Windows.Forms.MessageBox.Show("ExpandPlaceholderString");

            return str;
        }


        /// <summary>
        /// Builds 2500 entries on every call, named "Entry1" to "Entry2500", with group membership
        /// and extra fields chosen by type. usecash is not read.
        /// </summary>
        public AdminEntryList GetAdminEntryList(int type, ref string path, bool usecash)
        {
            // Because path is by ref, an empty or null path is replaced by a fixed default folder
            // that the caller sees afterwards.
            if (string.IsNullOrEmpty(path))
            {
                path = @"C:\CAD.Programme\Version.2012\daten\fensarex\Examples";
            }

            string firstGroupName = string.Empty;
            string secondGroupName = string.Empty;
            // Catalog type 16 uses the groups "plan-1" and "plan-2", the names
            // GetAdministrationCatalogs gives for that type; other types use "STANDARD" and
            // "STANDARD_1".
            switch (type)
            {
                case 16:  // Plankatalog
                    firstGroupName = "plan-1";
                    secondGroupName = "plan-2";
                    break;
                default:
                    firstGroupName = "STANDARD";
                    secondGroupName = "STANDARD_1";
                    break;
            }

            var list = new AdminEntryList();

            var items = new List<AdminEntry>();
            for (int i = 0; i < 2500; i++)
            {
                var item = new AdminEntry();
                item.Name = "Entry" + (i + 1);
                item.Date = "10.01.2013";
                item.Description = "Beschreibung Entry" + (i + 1);
                // Group choice repeats every six entries: i = 0 and 3 go to the first group only,
                // i = 2 and 4 to the second only, and i = 1 and 5, odd and not a multiple of
                // three, to both.
                if (i % 3 == 0)
                {
                    item.Groups = new List<StringStruct>(new[] { new StringStruct { Text = firstGroupName } });
                }
                else if (i % 2 == 0)
                {
                    item.Groups = new List<StringStruct>(new[] { new StringStruct { Text = secondGroupName } });
                }
                else
                {
                    item.Groups = new List<StringStruct>(new[] { new StringStruct { Text = firstGroupName }, new StringStruct { Text = secondGroupName } });
                }

                // Types 3 and 4 keep these three fields. Types 6, 7, 8 and 15 get two more in the
                // next block.
                if (type == 15 || type == 8 || type == 7 || type == 6 || type == 4 || type == 3)
                {
                    var fields = new List<StringPair>();
                    fields.Add(new StringPair("F", "value F " + (i + 1)));
                    fields.Add(new StringPair("layerFile", "value DIA " + (i + 1)));
                    fields.Add(new StringPair("penFile", "value S+L " + (i + 1)));
                    item.Fields = fields;
                }

                // Adds to the fields of the block above: these types read all five.
                if (type == 15 || type == 8 || type == 7 || type == 6)
                {
                    // Copying item.Fields relies on the block above having run; it has, because
                    // every type tested here also passes the test above.
                    var fields = new List<StringPair>(item.Fields);
                    fields.Add(new StringPair("dimensionFile", "value ABM " + (i + 1)));
                    fields.Add(new StringPair("textFile", "value MTX " + (i + 1)));
                    item.Fields = fields;
                }

                // Type 24 gets a numbered record locked by the current user name, with index 0 and
                // a file size of 100; type 25 gets an empty list. Types not named in any of these
                // tests leave Fields unassigned.
                if (type == 24)
                {
                    var fields = new List<StringPair>();
                    fields.Add(new StringPair("number", (i + 1).ToString()));
                    fields.Add(new StringPair("lockedBy", Environment.UserName));
                    fields.Add(new StringPair("index", (0).ToString()));
                    fields.Add(new StringPair("time", "13:00"));
                    fields.Add(new StringPair("fileSize", "100"));
                    fields.Add(new StringPair("hasImage", "True"));
                    item.Fields = fields;
                }

                if (type == 25)
                {
                    item.Fields = new List<StringPair>();
                }

                items.Add(item);
            }
            list.Items = items;

            return list;
        }

        /// <summary>
        /// Announces the call; nothing is deleted and the result is true.
        /// </summary>
        public bool DelAdminEntry(int type, string path, ref AdminEntry item)
        {
            System.Windows.Forms.MessageBox.Show("Eintrag löschen");
            return true;
        }

        /// <summary>
        /// Announces the call and returns true; item is not changed.
        /// </summary>
        public bool ChangeAdminEntry(int type, string path, ref AdminEntry item)
        {
            System.Windows.Forms.MessageBox.Show("Beschreibung ändern");
            return true;
        }

        /// <summary>
        /// Announces the call and returns true; nothing is copied.
        /// </summary>
        public bool CopyAdminEntries(int type, string pathSource, string pathTarget, ref AdminEntryList items)
        {
            System.Windows.Forms.MessageBox.Show("Kopieren");
            return true;
        }

        /// <summary>
        /// Unlike the other admin calls, renaming changes the entry passed: item.Name becomes
        /// newName before the notice. A later GetAdminEntryList still returns the original names,
        /// since that list is rebuilt each time.
        /// </summary>
        public bool RenameAdminEntry(int type, string path, string newName, ref AdminEntry item)
        {
            item.Name = newName;
            System.Windows.Forms.MessageBox.Show("Umbenennen");
            return true;
        }

        /// <summary>
        /// Sets only the name to "Test"; the other fields of item are not touched and path is not
        /// read.
        /// </summary>
        public bool ReadAdminEntry(string path, ref AdminEntry item)
        {
            item.Name = "Test";
            return true;
        }

        /// <summary>
        /// Neither this nor the next two admin entry updates change anything.
        /// </summary>
        public void UpdateAdminEntryFileDate(int type, string path)
        {
        }

        public void UpdateAdminEntryFileDateAndDescription(int type, string path, string description)
        {
        }

        public void SaveAsAdminEntry(string source, string target)
        {
        }

        /// <summary>
        /// No picture is written; returns true.
        /// </summary>
        public bool GetAdminEntryPicture(string path, string name)
        {
            System.Windows.Forms.MessageBox.Show("Bild erzeugen");
            return true;
        }

        /// <summary>
        /// Type 16 gives two plan catalogs, any other type three STANDARD catalogs; selected is {1,
        /// 1} in both cases and path is not changed.
        /// </summary>
        public bool GetAdministrationCatalogs(int type, ref string path, out string[] names, out int[] selected)
        {
            switch (type)
            {
                case 16:
                    names = new[] { "plan-1", "plan-2" };
                    break;
                default:
                    names = new[] { "STANDARD", "STANDARD_1", "STANDARD_2" };
                    break;
            }
            selected = new[] { 1, 1 };
            return true;
        }

        /// <summary>
        /// Returns one new entry in group "STANDARD" with fixed name, date and description,
        /// whatever the path.
        /// </summary>
        public AdminEntry GetAdminUserCatalog(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                path = @"C:\CAD.Programme\Version.2012\daten\fensarex\Examples";
            }

            var user = new AdminEntry();
            user.Name = "Entry";
            user.Date = "10.01.2013";
            user.Description = "User-Catalogs...";
            user.Groups = new List<StringStruct>(new[] { new StringStruct { Text = "STANDARD" } });

            return user;
        }

        /// <summary>
        /// Announces the call; the user catalog is not stored.
        /// </summary>
        public void SetAdminUserCatalog(string path, ref AdminEntry item)
        {
            System.Windows.Forms.MessageBox.Show("SetAdminUserCatalog");
        }

        /// <summary>
        /// The caller's value is replaced by the configured work folder, then the call name is
        /// shown.
        /// </summary>
        public void GetWorkingDir(ref string workingDir)
        {
            workingDir = StrakonUtil.Config.StrakonWorkDirDirectory;
            System.Windows.Forms.MessageBox.Show("GetWorkingDir");
        }

        /// <summary>
        /// No working folder counts as a project model folder.
        /// </summary>
        public bool GetIsProjectModelWorkingDir(string workingDir)
        {
            return false;
        }

        /// <summary>
        /// Gives the same configured folder as GetWorkingDir.
        /// </summary>
        public void GetAdminDrawingDir(ref string workingDir)
        {
            workingDir = StrakonUtil.Config.StrakonWorkDirDirectory;
            System.Windows.Forms.MessageBox.Show("GetAdminDrawingDir");
        }

        /// <summary>
        /// Shows the call name and returns true; no 3D view is filled.
        /// </summary>
        public bool FillAdminEntry3dView(IntPtr editor, int type, string path, ref AdminEntry item)
        {
            System.Windows.Forms.MessageBox.Show("FillAdminEntry3dView");
            return true;
        }

        public bool FillDrawing3dView(IntPtr editor, string path, string name)
        {
            System.Windows.Forms.MessageBox.Show("FillDrawing3dView");
            return true;
        }

        /// <summary>
        /// Shows the call name and returns true; no lock file is deleted.
        /// </summary>
        public bool DeleteDrawingLocker(string path)
        {
            System.Windows.Forms.MessageBox.Show("DeleteDrawingLockers");
            return true;
        }

        /// <summary>
        /// Shows the call name and returns true; item is not changed.
        /// </summary>
        public bool EditAdminEntry(int type, string path, ref AdminEntry item)
        {
            System.Windows.Forms.MessageBox.Show("EditAdminEntry");
            return true;
        }

        /// <summary>
        /// There is no cache; only the call name is shown.
        /// </summary>
        public void InvalidateAdminEntryCache(int type)
        {
            System.Windows.Forms.MessageBox.Show("InvalidateAdminEntryCache");
        }


        /// <summary>
        /// Author and creator are both the current user name and the title is "Test"; other
        /// properties keep their defaults.
        /// </summary>
        public void GetPdfProperties(out PDFProperties pdfProperties)
        {
            pdfProperties = new PDFProperties();
            pdfProperties.Author = Environment.UserName;
            pdfProperties.Creator = Environment.UserName;
            pdfProperties.Title = "Test";
        }


        /// <summary>
        /// Announces the call only.
        /// </summary>
        public void ShowReportAreaSettingsDialog()
        {
            System.Windows.Forms.MessageBox.Show("ShowReportAreaSettingsDialog");
        }


        /// <summary>
        /// selected is left as passed and the name returned is a single space.
        /// </summary>
        public bool ShowRebarSteelGradeDialog(ref int selected, out string name)
        {
            System.Windows.Forms.MessageBox.Show("ShowRebarSteelGradeDialog");
            name = " ";
            return true;
        }

        /// <summary>
        /// The name is "test" and selected stays as passed.
        /// </summary>
        public void ShowPartTypeAdministrationDialog(ref int selected, out string name)
        {
            System.Windows.Forms.MessageBox.Show("ShowPartTypeAdministrationDialog");
            name = "test";
        }

        /// <summary>
        /// Replaces selected with {1, 2} and names with "Stütze" and "Wand", parallel by index,
        /// whatever was passed in.
        /// </summary>
        public bool ShowPartTypeAdministrationMultiDialog(ref int[] selected, out string[] names)
        {
            System.Windows.Forms.MessageBox.Show("ShowPartTypeAdministrationMultiDialog");
            names = new[] { "Stütze", "Wand" };
            selected = new[] { 1, 2 };
            return true;
        }

        /// <summary>
        /// Both outputs are "test" through one chained assignment; selected is not read.
        /// </summary>
        public void GetPartType(int selected, out string partType, out string partTypeDescription)
        {
            partType = partTypeDescription = "test";
        }

        /// <summary>
        /// Ten part types with ids 1 to 10; id 3, for example, has description "Parttype - 3" and
        /// type "t3". Always true.
        /// </summary>
        public bool GetPartTypeList(out PartTypeList data)
        {
            data = new PartTypeList();

            var items = new List<PartType>();
            for (int i = 1; i <= 10; i++)
            {
                var partType = new PartType
                {
                    Id = i,
                    Description = "Parttype - " + i,
                    Type = "t" + i
                };
                items.Add(partType);
            }
            data.Items = items;
            return true;
        }

        /// <summary>
        /// The list passed is not changed.
        /// </summary>
        public void SetPartTypeIfcImportClasses(ref PartTypeList partTypeList)
        {
        }

        /// <summary>
        /// The name is "test" and selected stays as passed.
        /// </summary>
        public void ShowPreStressDialog(ref int selected, out string name)
        {
            System.Windows.Forms.MessageBox.Show("ShowPreStressDialog");
            name = "test";
        }

        /// <summary>
        /// The name is "test" for every id.
        /// </summary>
        public void GetPreStress(int selected, out string name)
        {
            name = "test";
        }

        /// <summary>
        /// Two names with ids 1 and 2 at matching indexes.
        /// </summary>
        public bool GetPreStressList(out string[] names, out int[] ids)
        {
            names = new[] { "plan-1", "plan-2" };
            ids = new[] { 1, 2 };
            return true;
        }

        /// <summary>
        /// Replaces the text with "#1" for every type.
        /// </summary>
        public void ShowAdditionalElementText(int type, ref string text)
        {
            System.Windows.Forms.MessageBox.Show("ShowAdditionalElementText");
            text = "#1";
        }

        /// <summary>
        /// name stays as passed; selection is not read.
        /// </summary>
        public void ShowSymbolAdministrationDialog(bool selection, ref string name)
        {
            System.Windows.Forms.MessageBox.Show("ShowSymbolAdministrationDialog");
        }

        public void ShowLatticeGirderAdministrationDialog(int elementType)
        {
            System.Windows.Forms.MessageBox.Show("ShowLatticeGirderAdministrationDialog");
        }

        public void ShowReinforcementDegreeAdministrationDialog(int elementType)
        {
            System.Windows.Forms.MessageBox.Show("ShowReinforcementDegreeAdministrationDialog");
        }

        /// <summary>
        /// Three names paired by index with 99, 0 and 101; the indexes are not consecutive.
        /// </summary>
        public void GetSlabDescriptions(out string[] names, out int[] index)
        {
            names = new[] { "Keine", "Position", "Positionsnummer" };
            index = new[] { 99, 0, 101 };
        }
        public void ShowPrefabElementOutputDeviceDialog(int elementType)
        {
            System.Windows.Forms.MessageBox.Show("ShowPrefabElementOutputDeviceDialog");
        }

        public void SetPublishPdfAndDxfSettings(string name)
        {
            System.Windows.Forms.MessageBox.Show("SetPublishPdfAndDxfSettings");
        }

        /// <summary>
        /// Shows the same text as SetPublishPdfAndDxfSettings and loads nothing.
        /// </summary>
        public void GetPublishPdfAndDxfSettings(string name)
        {
            System.Windows.Forms.MessageBox.Show("SetPublishPdfAndDxfSettings");
        }

        /// <summary>
        /// Announces the call; no settings are read or written for the element type.
        /// </summary>
        public void GetPrefabSettings(int elementtype, string name)
        {
            System.Windows.Forms.MessageBox.Show("GetPrefabSettings");
        }

        public void SetPrefabSettings(int elementtype, string name)
        {
            System.Windows.Forms.MessageBox.Show("SetPrefabSettings");
        }


        /// <summary>
        /// The layout name is replaced by a fixed name for every entry.
        /// </summary>
        public void GetExcelfeedLayout(string entryName, ref string layoutName)
        {
            layoutName = "Layout Name";
        }

        /// <summary>
        /// layoutName stays as passed; the result is true.
        /// </summary>
        public bool SelectExcelfeedLayout(string entryName, ref string layoutName)
        {
            System.Windows.Forms.MessageBox.Show("SelectExcelfeedLayout");
            return true;
        }

        /// <summary>
        /// The same fixed integer box for every field number, with limits "3" to "10" held as
        /// strings and an increment of 3.6.
        /// </summary>
        public IntegerBox GetMaskIntegerBoxData(int fieldNumber)
        {
            IntegerBox iBox = new IntegerBox();
            iBox.Name = "IntegerBoxVariable";
            iBox.ReturnFlag = 8;
            iBox.InquiryText = "Abfrage";
            iBox.MinValue = "3";
            iBox.MaxValue = "10";
            iBox.DisplayFormat = "Anzeigeformat";
            iBox.InputBorder = 2;
            iBox.InvisibleWhen = "Invisible";
            iBox.ReadOnlyWhen = "ReadOnly";
            iBox.DefaultName = "Default";
            iBox.ListName = "List";
            iBox.IncrementArrow = 2;
            iBox.Increment = 3.6;
            iBox.Selection = 1;
            iBox.Representation = true;
            iBox.MaskName = "Maskenname";
            iBox.AssignmentVariable = "Zuweisung";

            return iBox;
        }

        /// <summary>
        /// The float counterpart: limits "5" to "300" as strings, increment 9.7, representation
        /// off, for every field number.
        /// </summary>
        public FloatBox GetMaskFloatBoxData(int fieldNumber)
        {
            FloatBox fBox = new FloatBox();
            fBox.Name = "FloatBoxVariable";
            fBox.ReturnFlag = 2;
            fBox.InquiryText = "AbfrageFloat";
            fBox.MinValue = "5";
            fBox.MaxValue = "300";
            fBox.DisplayFormat = "AnzeigeformatFF";
            fBox.InputBorder = 0;
            fBox.InvisibleWhen = "Invisible";
            fBox.ReadOnlyWhen = "ReadOnly";
            fBox.DefaultName = "DefaultFloat";
            fBox.ListName = "List";
            fBox.IncrementArrow = 1;
            fBox.Increment = 9.7;
            fBox.Selection = 2;
            fBox.Representation = false;
            fBox.MaskName = "Maskenname";
            fBox.AssignmentVariable = "Zuweisung";

            return fBox;
        }

        /// <summary>
        /// A fixed label with text length limits "6" to "52" as strings and a TextLength of 50.
        /// </summary>
        public Label GetMaskLabelData(int fieldNumber)
        {
            Label label = new Label();
            label.Name = "LabelVariable";
            label.ReturnFlag = 5;
            label.InquiryText = "Abfrage";
            label.MinTextLength = "6";
            label.MaxTextLength = "52";
            label.InputBorder = 1;
            label.InvisibleWhen = "Invisible";
            label.ReadOnlyWhen = "ReadOnly";
            label.DefaultName = "Default";
            label.ListName = "List";
            label.Selection = 1;
            label.MaskName = "Maskenname";
            label.TextLength = 50;
            label.Filename = false;

            return label;
        }

        /// <summary>
        /// A fixed radio button with two list columns and button position 1.
        /// </summary>
        public RadioButton GetMaskRadioButtonData(int fieldNumber)
        {
            RadioButton rad = new RadioButton();
            rad.Name = "RadioButtonVariable";
            rad.InquiryText = "Abfrage";
            rad.InvisibleWhen = "Invisible";
            rad.ReadOnlyWhen = "ReadOnly";
            rad.DefaultName = "Default";
            rad.ListName = "List";
            rad.MaskName = "Maskenname";
            rad.FieldValue = "Field";
            rad.ButtonVariable = "ButtonVariable";
            rad.ListColumns = 2;
            rad.ButtonPosition = 1;
            rad.Mask = 0;

            return rad;
        }

        /// <summary>
        /// A fixed check box with two list columns and button position 0.
        /// </summary>
        public CheckBox GetMaskCheckBoxData(int fieldNumber)
        {
            CheckBox cbox = new CheckBox();
            cbox.Name = "CheckBoxVariable";
            cbox.InquiryText = "Abfrage";
            cbox.InvisibleWhen = "Invisible";
            cbox.ReadOnlyWhen = "ReadOnly";
            cbox.DefaultName = "Default";
            cbox.ListName = "List";
            cbox.InText = "InText";
            cbox.OutText = "OutText";
            cbox.ListColumns = 2;
            cbox.ButtonPosition = 0;

            return cbox;
        }

        /// <summary>
        /// A fixed mask at row 4.56 and column 8.52; fieldNumber is not read.
        /// </summary>
        public Mask GetMaskMaskData(int fieldNumber)
        {
            Mask mask = new Mask();
            mask.Name = "MaskName";
            mask.InvisibleWhen = "InvisibleMask";
            mask.ReadOnlyWhen = "ReadOnlyMask";
            mask.Row = 4.56;
            mask.Column = 8.52;
            mask.ImageFile = "ImageFile";
            mask.NumericSuffix = "NumericSuffix";

            return mask;
        }

        /// <summary>
        /// A fixed toggle image button; fieldNumber is not read.
        /// </summary>
        public ImageButton GetMaskImageButtonData(int fieldNumber)
        {
            ImageButton iButton = new ImageButton();
            iButton.Name = "ImageButtonName";
            iButton.InvisibleWhen = "InvisibleImageButton";
            iButton.Row = 7.91;
            iButton.Column = 3.26;
            iButton.Border = 0;
            iButton.Toggle = true;
            iButton.File = "Datei";
            iButton.ButtonRow = 1.3;
            iButton.ButtonColumn = 4.6;

            return iButton;
        }

        /// <summary>
        /// A fixed border at row 2.22 and column 9.68.
        /// </summary>
        public Border GetMaskBorderData(int fieldNumber)
        {
            Border border = new Border();
            border.InvisibleWhen = "InvisibleBorder";
            border.Row = 2.22;
            border.Column = 9.68;

            return border;
        }

        /// <summary>
        /// A fixed button; fieldNumber is not read.
        /// </summary>
        public Button GetMaskButtonData(int fieldNumber)
        {
            Button button = new Button();
            button.InvisibleWhen = "InvisibleButton";
            button.ReadOnlyWhen = "ReadOnlyButton";
            button.MaskName = "ButtonMaskName";
            button.Row = 7.77;
            button.Column = 3.33;
            button.TextOrIcon = "TextOrIcon";
            button.KeyCode = 478;
            button.InitVariable = "InitVariable";
            button.InitValue = "InitValue";
            button.GroupNumber = 10;
            button.Type = 13;
            button.ListNumber = 4;
            button.ListType = 135;
            button.MaskHeader = "MaskHeader";
            button.OkEnabled = true;

            return button;
        }

        /// <summary>
        /// A fixed input list of type 16 with six master columns that returns on row change.
        /// </summary>
        public InputList GetMaskInputListData(int fieldNumber)
        {
            InputList list = new InputList();
            list.Name = "ListName";
            list.InvisibleWhen = "InvisibleList";
            list.Row = 1.23;
            list.Column = 7.89;
            list.MasterColumns = 6;
            list.NameForList = "NameForList";
            list.Type = 16;
            list.ReturnOnRowChange = true;

            return list;
        }

        /// <summary>
        /// Default-constructed with nothing filled in, like the button block and scroll bar getters
        /// below.
        /// </summary>
        public ImageWindow GetMaskImageWindowData(int fieldNumber)
        {
            ImageWindow iwin = new ImageWindow();

            return iwin;
        }

        public Buttonblock GetMaskButtonBlockData(int fieldNumber)
        {
            Buttonblock bblock = new Buttonblock();

            return bblock;
        }

        public Scrollbar GetMaskScrollBarData(int fieldNumber)
        {
            Scrollbar sbar = new Scrollbar();

            return sbar;
        }

        /// <summary>
        /// Each mask setter here only shows its own name; the ref argument is not changed and
        /// nothing is stored, so the matching getter keeps returning its fixed values.
        /// </summary>
        public void SetMaskIntegerBoxData(ref IntegerBox iBox, int fieldNumber)
        {
            System.Windows.Forms.MessageBox.Show("SetMaskIntegerBoxData");
        }

        public void SetMaskFloatBoxData(ref FloatBox fBox, int fieldNumber)
        {
            System.Windows.Forms.MessageBox.Show("SetMaskFloatBoxData");
        }

        public void SetMaskLabelData(ref Label label, int fieldNumber)
        {
            System.Windows.Forms.MessageBox.Show("SetMaskLabelData");
        }

        public void SetMaskRadioButtonData(ref RadioButton rad, int fieldNumber)
        {
            System.Windows.Forms.MessageBox.Show("SetMaskRadioButtonData");
        }

        public void SetMaskCheckBoxData(ref CheckBox cbox, int fieldNumber)
        {
            System.Windows.Forms.MessageBox.Show("SetMaskCheckBoxData");
        }

        public void SetMaskMaskData(ref Mask mask, int fieldNumber)
        {
            System.Windows.Forms.MessageBox.Show("SetMaskMaskData");
        }

        public void SetMaskImageButtonData(ref ImageButton iButton, int fieldNumber)
        {
            System.Windows.Forms.MessageBox.Show("SetMaskImageButtonData");
        }

        public void SetMaskBorderData(ref Border border, int fieldNumber)
        {
            System.Windows.Forms.MessageBox.Show("SetMaskBorderData");
        }

        public void SetMaskButtonData(ref Button button, int fieldNumber)
        {
            System.Windows.Forms.MessageBox.Show("SetMaskButtonData");
        }

        public void SetMaskInputListData(ref InputList list, int fieldNumber)
        {
            System.Windows.Forms.MessageBox.Show("SetMaskInputListData");
        }

        public void SetMaskImageWindowData(ref ImageWindow iwin, int fieldNumber)
        {
            System.Windows.Forms.MessageBox.Show("SetMaskImageWindowData");
        }

        public void SetMaskButtonBlockData(ref Buttonblock bblock, int fieldNumber)
        {
            System.Windows.Forms.MessageBox.Show("SetMaskButtonBlockData");
        }

        public void SetMaskScrollBarData(ref Scrollbar sbar, int fieldNumber)
        {
            System.Windows.Forms.MessageBox.Show("SetMaskScrollBarData");
        }



        /// <summary>
        /// Six fixed book names.
        /// </summary>
        public void GetBookNames(out string[] entryNames)
        {
            entryNames = new[] { "Stahllisten", "Plantexte", "Einbauteilliste", "artec", "FT Positionierung", "Freie Texte" };
        }

        /// <summary>
        /// The description "test" for every book number.
        /// </summary>
        public string GetBookDescription(int bookNumber)
        {
            return "test";
        }

        public void ShowCustomTextsDialog(int bookNumber)
        {
            System.Windows.Forms.MessageBox.Show("CustomTextsDialog");
        }

        /// <summary>
        /// Echoes key and book number: key "K1" in book 3 gives "custom Text 'K1' in bookNumber 3".
        /// </summary>
        public string GetCustomText(int bookNumber, string key)
        {
            return string.Format("custom Text '{0}' in bookNumber {1}", key, bookNumber);
        }

        /// <summary>
        /// Sums the lengths and ignores the shape name: {1.2, 0.3, 1.2} gives 2.7, an empty array
        /// gives 0.0. A null array throws NullReferenceException when the loop starts.
        /// </summary>
        public double GetTotalBendingShapeLength(string bendingShape, double[] lengths)
        {
            double totalLength = 0.0;
            foreach (double length in lengths)
            {
                totalLength += length;
            }
            return totalLength;
        }

        public void ShowPrefabItemGroupsDialog()
        {
            System.Windows.Forms.MessageBox.Show("PrefabItemGroupsDialog");
        }

        public void ShowPrefabItemGroupNamesDialog()
        {
            System.Windows.Forms.MessageBox.Show("PrefabItemGroupNamesDialog");
        }

        /// <summary>
        /// The fixed name "Zusatz1", which is also the ninth description of
        /// GetPrefabItemGroupNames.
        /// </summary>
        public string GetPrefabItemGroupName()
        {
            return "Zusatz1";
        }

        /// <summary>
        /// Thirteen keys and thirteen descriptions at matching indexes, for example "weight" and
        /// "Gewicht" at index 6.
        /// </summary>
        public void GetPrefabItemGroupNames(out string[] names, out string[] descriptions)
        {
            names = new[] { "position", "length", "thickness", "width", "type", "number", "weight", "statposition", "additional1", "additional2", "additional3", "additional4", "additional5" };
            descriptions = new[] { "Position", "Länge", "Dicke", "Breite", "Typ", "Nummer", "Gewicht", "Stat.Position", "Zusatz1", "Zusatz2", "Zusatz3", "Zusatz4", "Zusatz5" };
        }


        /// <summary>
        /// There is no pen cache to clear.
        /// </summary>
        public void InvalidatePenCache()
        {
        }

        /// <summary>
        /// Sets the crane name to "kran1" whatever was passed.
        /// </summary>
        public void ShowCraneAdminDialog(ref string craneName)
        {
            System.Windows.Forms.MessageBox.Show("CraneAdminDialog");
            craneName = "kran1";
        }

        /// <summary>
        /// Reports no table and leaves the ref table as passed.
        /// </summary>
        public bool GetMeshDifferenceTable(string fname, ref Table tableDifferenceListData)
        {
            return false;
        }

        /// <summary>
        /// Writes fixed values into the caller's Parameter and replaces TextParameter with a new
        /// object on each call; text 1 has height 5.71 and text 2 height 93.1. Returns true.
        /// </summary>
        public bool GetDimensionDataWithIdent(ref GeneralDimensionData generalDimensionData)
        {
            generalDimensionData.Layer = 1;
            generalDimensionData.Parameter.LinePen = 3;
            generalDimensionData.Parameter.TerminatorPen = 1;
            generalDimensionData.Parameter.TerminatorType = 5;
            generalDimensionData.Parameter.Unit = 3;
            generalDimensionData.Parameter.WriteUnitOnDimensionText = false;
            generalDimensionData.Parameter.DecimalPlaces = 1;

            generalDimensionData.Parameter.EnableLinePen = false;
            generalDimensionData.Parameter.EnableTerminatorPen = false;
            generalDimensionData.Parameter.EnableUnit = true;
            generalDimensionData.Parameter.EnableLayer = true;
            generalDimensionData.Parameter.EnableDecimalPlaces = true;

            generalDimensionData.TextParameter = new DimensionTextParameter();
            generalDimensionData.TextParameter.Text1Font = 7;
            generalDimensionData.TextParameter.Text1Pen = 4;
            generalDimensionData.TextParameter.Text1Height = 5.71;
            generalDimensionData.TextParameter.Text1Position = 2;
            generalDimensionData.TextParameter.Text2Font = 6;
            generalDimensionData.TextParameter.Text2Pen = 1;
            generalDimensionData.TextParameter.Text2Height = 93.1;
            generalDimensionData.TextParameter.Text2Position = 2;
            generalDimensionData.TextParameter.Text = "Anderer Text";
            generalDimensionData.TextParameter.Name = "Koko";
            generalDimensionData.TextParameter.EnableText1Font = false;
            generalDimensionData.TextParameter.EnableText1Pen = true;
            generalDimensionData.TextParameter.EnableText1Height = true;
            generalDimensionData.TextParameter.EnableText1Position = true;
            generalDimensionData.TextParameter.EnableText2Font = false;
            generalDimensionData.TextParameter.EnableText2Pen = true;
            generalDimensionData.TextParameter.EnableText2Height = true;
            generalDimensionData.TextParameter.EnableText2Position = true;
            generalDimensionData.TextParameter.EnableText = false;
            generalDimensionData.TextParameter.EnableDiametersymbolBeforeText = true;
            generalDimensionData.TextParameter.Overlain = false;
            return true;
        }

        /// <summary>
        /// Same values as GetDimensionDataWithIdent, written into straight dimension data, with no
        /// result value.
        /// </summary>
        public void GetStraightDimensionData(ref StraightDimensionData data)
        {
            data.Layer = 1;
            data.Parameter.LinePen = 3;
            data.Parameter.TerminatorPen = 1;
            data.Parameter.TerminatorType = 5;
            data.Parameter.Unit = 3;
            data.Parameter.WriteUnitOnDimensionText = false;
            data.Parameter.DecimalPlaces = 1;

            data.Parameter.EnableLinePen = false;
            data.Parameter.EnableTerminatorPen = false;
            data.Parameter.EnableUnit = true;
            data.Parameter.EnableLayer = true;
            data.Parameter.EnableDecimalPlaces = true;

            data.TextParameter = new DimensionTextParameter();
            data.TextParameter.Text1Font = 7;
            data.TextParameter.Text1Pen = 4;
            data.TextParameter.Text1Height = 5.71;
            data.TextParameter.Text1Position = 2;
            data.TextParameter.Text2Font = 6;
            data.TextParameter.Text2Pen = 1;
            data.TextParameter.Text2Height = 93.1;
            data.TextParameter.Text2Position = 2;
            data.TextParameter.Text = "Anderer Text";
            data.TextParameter.Name = "Koko";
            data.TextParameter.EnableText1Font = false;
            data.TextParameter.EnableText1Pen = true;
            data.TextParameter.EnableText1Height = true;
            data.TextParameter.EnableText1Position = true;
            data.TextParameter.EnableText2Font = false;
            data.TextParameter.EnableText2Pen = true;
            data.TextParameter.EnableText2Height = true;
            data.TextParameter.EnableText2Position = true;
            data.TextParameter.EnableText = false;
            data.TextParameter.EnableDiametersymbolBeforeText = true;
            data.TextParameter.Overlain = false;
        }

        /// <summary>
        /// A fixed datum level of type 3, number 8 at 90 degrees, with reference level 1 at 11.11
        /// and level 2 at 22.22 switched off; returns true.
        /// </summary>
        public bool GetDatumLevelDataWithIdent(ref DatumLevelData datumLevelData)
        {
            datumLevelData.Layer = 1;
            datumLevelData.Type = 3;
            datumLevelData.Triangle = 1;
            datumLevelData.TrianglePen = 2;
            datumLevelData.LinePen = 5;
            datumLevelData.Unit = 2;
            datumLevelData.WriteUnitOnDimensionText = false;
            datumLevelData.DecimalPlaces = 1;
            datumLevelData.TextFont = 3;
            datumLevelData.TextPen = 2;
            datumLevelData.TextHeight = 5.0;
            datumLevelData.TextPosition = 1;
            datumLevelData.AdditionalTextFront = "Text Front";
            datumLevelData.AdditionalTextCenter = "Text Center";
            datumLevelData.AdditionalTextBack = "Text Back";
            datumLevelData.Number = 8;
            datumLevelData.Angle = 90.0;
            datumLevelData.ReferenceLevel1 = 11.11;
            datumLevelData.ReferenceLevel2 = 22.22;
            datumLevelData.UseReferenceLevel2 = false;

            datumLevelData.EnableType = false;
            datumLevelData.EnableLayer = true;
            datumLevelData.EnableTrianglePen = false;
            datumLevelData.EnableLinePen = true;
            datumLevelData.EnableUnit = false;
            datumLevelData.EnableDecimalPlaces = true;
            datumLevelData.EnableTextFont = false;
            datumLevelData.EnableTextPen = true;
            datumLevelData.EnableTextHeight = false;
            datumLevelData.EnableTextPosition = true;
            datumLevelData.EnableAdditionalTextFront = false;
            return true;
        }

        /// <summary>
        /// Writes the same values as GetDatumLevelDataWithIdent, without a result value.
        /// </summary>
        public void GetDatumLevelData(ref DatumLevelData datumLevelData)
        {
            datumLevelData.Layer = 1;
            datumLevelData.Type = 3;
            datumLevelData.Triangle = 1;
            datumLevelData.TrianglePen = 2;
            datumLevelData.LinePen = 5;
            datumLevelData.Unit = 2;
            datumLevelData.WriteUnitOnDimensionText = false;
            datumLevelData.DecimalPlaces = 1;
            datumLevelData.TextFont = 3;
            datumLevelData.TextPen = 2;
            datumLevelData.TextHeight = 5.0;
            datumLevelData.TextPosition = 1;
            datumLevelData.AdditionalTextFront = "Text Front";
            datumLevelData.AdditionalTextCenter = "Text Center";
            datumLevelData.AdditionalTextBack = "Text Back";
            datumLevelData.Number = 8;
            datumLevelData.Angle = 90.0;
            datumLevelData.ReferenceLevel1 = 11.11;
            datumLevelData.ReferenceLevel2 = 22.22;
            datumLevelData.UseReferenceLevel2 = false;

            datumLevelData.EnableType = false;
            datumLevelData.EnableLayer = true;
            datumLevelData.EnableTrianglePen = false;
            datumLevelData.EnableLinePen = true;
            datumLevelData.EnableUnit = false;
            datumLevelData.EnableDecimalPlaces = true;
            datumLevelData.EnableTextFont = false;
            datumLevelData.EnableTextPen = true;
            datumLevelData.EnableTextHeight = false;
            datumLevelData.EnableTextPosition = true;
            datumLevelData.EnableAdditionalTextFront = false;
        }

        public void ShowSetDiameterGroupsDialog(int diameterGroupType)
        {
            System.Windows.Forms.MessageBox.Show("Durchmessergruppen festlegen");
        }


        /// <summary>
        /// Reports no selection with false; adminType and name keep their values.
        /// </summary>
        public bool ShowAdminSelectDialog(ref int adminType, int optFlag, ref string name)
        {
            System.Windows.Forms.MessageBox.Show("ShowAdminSelectDialog");
            return false;
        }

        /// <summary>
        /// Reports no selection with false; workingdir and name keep their values.
        /// </summary>
        public bool SelectShopDrawingDialog(ref string workingdir, int optFlag, ref string name)
        {
            System.Windows.Forms.MessageBox.Show("SelectShopDrawingDialog");
            return false;
        }

        public void ShowAdministrationReadOnly(string workingDir)
        {
            System.Windows.Forms.MessageBox.Show("ShowAdministrationReadOnly");
        }

        /// <summary>
        /// Both arrays are left as passed.
        /// </summary>
        public void LapLengthCorrectionValueEdited(ref double[] barLengths, ref double[] lapLengths)
        {
        }

        /// <summary>
        /// Shows the button number; the arrays are left as passed.
        /// </summary>
        public void LapLengthCorrectionButtonClicked(int button, ref double[] barLengths, ref double[] lapLengths)
        {
            System.Windows.Forms.MessageBox.Show("LapLengthCorrectionButtonClicked: " + button);
        }

        public void LayingAreaCorrectionSelectionChanged(double[] lengths, double[] ironDistances,
            double[] areaDistances, int row, int column)
        {
        }

        /// <summary>
        /// Sets every length to the mean of all lengths, in place: {2, 4, 6} has total 12 and
        /// becomes {4, 4, 4}. The total is taken in a first pass so each entry gets the same mean.
        /// Iron and area distances are left as passed; an empty array loops zero times, so no
        /// division runs.
        /// </summary>
        public void LayingAreaCorrectionEqualizeLengths(ref double[] lengths, ref double[] ironDistances,
            ref double[] areaDistances)
        {
            double totalLength = 0.0;
            foreach (var length in lengths)
            {
                totalLength += length;
            }

            for (int i = 0; i < lengths.Length; i++)
            {
                lengths[i] = totalLength / lengths.Length;
            }
        }

        public void LayingAreaCorrectionChangeDirection()
        {
            System.Windows.Forms.MessageBox.Show("Callback: LayingAreaCorrectionChangeDirection");
        }

        /// <summary>
        /// A factor of 1.0 for every font name.
        /// </summary>
        public double GetTtfFactor(string fontName)
        {
            return 1.0;
        }

        /// <summary>
        /// The cast truncates toward zero before adding 10: distance 7.9 gives count 17, and -0.5
        /// gives 10. CalculateIronDistance subtracts 10 again, so 7.9 comes back as 7.0. row is not
        /// read.
        /// </summary>
        public void CalculateIronCount(int row, double ironDistance, ref int ironCount)
        {
            ironCount = (int)ironDistance + 10;
        }

        /// <summary>
        /// Inverse of CalculateIronCount for whole distances: count 17 gives distance 7, count 5
        /// gives -5.
        /// </summary>
        public void CalculateIronDistance(int row, int ironCount, ref double ironDistance)
        {
            ironDistance = ironCount - 10;
        }

        /// <summary>
        /// Every row gets a rest length of 13.0, whatever length was passed.
        /// </summary>
        public void CalculateRestLength(int row, ref double length)
        {
            length = 13.0;
        }

        /// <summary>
        /// Creates the list only when the caller passes null, then replaces its Data with three
        /// fixed line types numbered 1 to 3; dteFilePath is not read, so every file gives the same
        /// table.
        /// </summary>
        public void GetDwgExportTranslationFileLinesList(string dteFilePath, ref TranslationFileLinesList linesList)
        {
            if (linesList == null)
            {
                linesList = new TranslationFileLinesList();
            }

            var lines = new List<TranslationFileLine>();

            var item = new TranslationFileLine();
            item.LineTypeNumber = 1;
            item.UseStrakon = true;
            item.AutoCadLineType = "Continuous";
            item.LineTypeFactor = 1.0;
            item.FromLayer = false;
            lines.Add(item);

            item = new TranslationFileLine();
            item.LineTypeNumber = 2;
            item.UseStrakon = false;
            item.AutoCadLineType = "VERDECKT";
            item.LineTypeFactor = 0.75;
            item.FromLayer = false;
            lines.Add(item);

            item = new TranslationFileLine();
            item.LineTypeNumber = 3;
            item.UseStrakon = false;
            item.AutoCadLineType = "STRICHPUNKT";
            item.LineTypeFactor = 1.0;
            item.FromLayer = true;
            lines.Add(item);

            linesList.Data = lines;
        }

        /// <summary>
        /// Announces the call; the edited table is not stored, so the getter keeps returning its
        /// fixed rows.
        /// </summary>
        public void SetDwgExportTranslationFileLinesList(string dteFilePath, ref TranslationFileLinesList linesList)
        {
            System.Windows.Forms.MessageBox.Show("SetDwgExportTranslationFileLinesList");
        }

        /// <summary>
        /// Same pattern as the line table: four pens numbered 1 to 4, of which only pen 2 has
        /// FromLayer set.
        /// </summary>
        public void GetDwgExportTranslationFilePensList(string dteFilePath, ref TranslationFilePensList pensList)
        {
            if (pensList == null)
            {
                pensList = new TranslationFilePensList();
            }

            var pens = new List<TranslationFilePen>();

            var item = new TranslationFilePen();
            item.PenNumber = 1;
            item.AutoCadColorNumber = "ACAD-Farbnr 1 ROT";
            item.FromLayer = false;
            pens.Add(item);

            item = new TranslationFilePen();
            item.PenNumber = 2;
            item.AutoCadColorNumber = "ACAD-Farbnr 6 MAGENTA";
            item.FromLayer = true;
            pens.Add(item);

            item = new TranslationFilePen();
            item.PenNumber = 3;
            item.AutoCadColorNumber = "ByLayer";
            item.FromLayer = false;
            pens.Add(item);

            item = new TranslationFilePen();
            item.PenNumber = 4;
            item.AutoCadColorNumber = "ACAD-Farbnr 153";
            item.FromLayer = false;
            pens.Add(item);

            pensList.Data = pens;
        }

        public void SetDwgExportTranslationFilePensList(string dteFilePath, ref TranslationFilePensList pensList)
        {
            System.Windows.Forms.MessageBox.Show("SetDwgExportTranslationFilePensList");
        }

        /// <summary>
        /// Three fonts numbered 1 to 3 with width factors 1.15, 1 and 0.9, none marked as
        /// replacement.
        /// </summary>
        public void GetDwgExportTranslationFileFontsList(string dteFilePath, ref TranslationFileFontsList fontsList)
        {
            if (fontsList == null)
            {
                fontsList = new TranslationFileFontsList();
            }

            var fonts = new List<TranslationFileFont>();

            var item = new TranslationFileFont();
            item.FontNumber = 1;
            item.StrakonFont = "Normschrift breit gerade";
            item.AutoCadFontName = "isocp.shx";
            item.AutoCadStyleName = "NBg";
            item.WidthFactor = 1.15;
            item.ReplacementFont = false;
            fonts.Add(item);

            item = new TranslationFileFont();
            item.FontNumber = 2;
            item.StrakonFont = "Normschrift breit schräg";
            item.AutoCadFontName = "complex.shx";
            item.AutoCadStyleName = "Norm breit schräg";
            item.WidthFactor = 1;
            item.ReplacementFont = false;
            fonts.Add(item);

            item = new TranslationFileFont();
            item.FontNumber = 3;
            item.StrakonFont = "Pica";
            item.AutoCadFontName = "italict.shx";
            item.AutoCadStyleName = "Pica";
            item.WidthFactor = 0.9;
            item.ReplacementFont = false;
            fonts.Add(item);

            fontsList.Data = fonts;
        }

        public void SetDwgExportTranslationFileFontsList(string dteFilePath, ref TranslationFileFontsList fontsList)
        {
            System.Windows.Forms.MessageBox.Show("SetDwgExportTranslationFileFontsList");
        }

        /// <summary>
        /// Layers 0 to 2, all exported; only layer 1 sets layer properties, with a line strength of
        /// 0.35.
        /// </summary>
        public void GetDwgExportTranslationFileLayersList(string dteFilePath, ref TranslationFileLayersList layersList)
        {
            if (layersList == null)
            {
                layersList = new TranslationFileLayersList();
            }

            var layers = new List<TranslationFileLayer>();

            var item = new TranslationFileLayer();
            item.LayerNumber = 0;
            item.LayerText = "Grundebene";
            item.ExportToFile = true;
            item.AutoCadLayer = "0";
            item.SetLayerProperties = false;
            item.Color = "ACAD-Farbnr 1";
            item.LineType = "Continuous";
            item.LineStrength = 1.0;
            layers.Add(item);

            item = new TranslationFileLayer();
            item.LayerNumber = 1;
            item.LayerText = "Schalung";
            item.ExportToFile = true;
            item.AutoCadLayer = "Schalung";
            item.SetLayerProperties = true;
            item.Color = "ACAD-Farbnr 7 WEISS";
            item.LineType = "Pica";
            item.LineStrength = 0.35;
            layers.Add(item);

            item = new TranslationFileLayer();
            item.LayerNumber = 2;
            item.LayerText = "Bewehrung";
            item.ExportToFile = true;
            item.AutoCadLayer = "Bewehrung";
            item.SetLayerProperties = false;
            item.Color = "ACAD-Farbnr 13";
            item.LineType = "complex.shx";
            item.LineStrength = 1.0;
            layers.Add(item);

            layersList.Data = layers;
        }

        public void SetDwgExportTranslationFileLayersList(string dteFilePath, ref TranslationFileLayersList layersList)
        {
            System.Windows.Forms.MessageBox.Show("SetDwgExportTranslationFileLayersList");
        }

        /// <summary>
        /// Ten names numbered from 1: "Linientyp 1" to "Linientyp 10".
        /// </summary>
        public void GetAutoCadLineTypes(out string[] lineTypes)
        {
            lineTypes = new string[10];
            for (int i = 0; i < lineTypes.Length; i++)
            {
                lineTypes[i] = "Linientyp " + (i + 1);
            }
        }

        public void InitDataForNewPlan(ref Fensarex.StrakonInterfaces.DrawingData.Data drawingData, bool plantx)
        {
            System.Windows.Forms.MessageBox.Show("InitDataForNewPlan");
        }

        /// <summary>
        /// Shows the call name and returns true; neither ref value is changed.
        /// </summary>
        public bool GetWorkingDirPlanData(ref string workingDir, ref Fensarex.StrakonInterfaces.DrawingData.Data drawingData)
        {
            System.Windows.Forms.MessageBox.Show("GetWorkingDirPlanData");
            return true;
        }

        public void SetWorkingDirPlanData(ref string workingDir, ref Fensarex.StrakonInterfaces.DrawingData.Data drawingData)
        {
            System.Windows.Forms.MessageBox.Show("SetWorkingDirPlanData");
        }

        /// <summary>
        /// Announces the call; drawingData stays as passed.
        /// </summary>
        public void InitDrawingData(ref Drawing drawingData)
        {
            System.Windows.Forms.MessageBox.Show("InitDrawingData");
        }

        public void FillDrawingList(string pfad, ref DrawingList drawingList)
        {
            // The drawings are the drawing files (*.drw) of the folder: their name, record number and
            // eleven free texts, and the text fields their lines name (Drawingnumber=..., Description=...).
            var drawings = new List<Drawing>();
            // A missing folder yields an empty list instead of an exception from GetFiles.
            string[] files = System.IO.Directory.Exists(pfad) ? System.IO.Directory.GetFiles(pfad, "*.drw") : new string[0];
            // GetFiles returns no guaranteed order, so the names are sorted first: the first name
            // in sort order becomes record 1, the next record 2, and so on.
            Array.Sort(files);
            foreach (string file in files)
            {
                var drawing = new Drawing { Name = System.IO.Path.GetFileNameWithoutExtension(file), Record = drawings.Count + 1 };
                drawing.ResizeFreeTexts(11);
                var header = new StrakonUtil.Settings.SysFile(file);
                // Each header entry whose name matches a public property of Drawing is written
                // into it through reflection; the match is case-sensitive, and entries with no
                // such property are skipped by the null-conditional call.
                foreach (string entry in header.GetEntries(""))
                    typeof(Drawing).GetProperty(entry)?.SetValue(drawing, header.GetValue("", entry));
                drawings.Add(drawing);
            }
            // The list passed in gets its Drawings replaced, not appended to.
            drawingList.Drawings = drawings;

            System.Windows.Forms.MessageBox.Show("FillDrawingList");
        }


        /// <summary>
        /// A fixed database version of 15.
        /// </summary>
        public double GetDrawingDbVersion()
        {
            return 15;
        }

        public void ShowHelpFromCube()
        {
        }

        public bool IsDeveloperVersion()
        {
            return false;
        }

        /// <summary>
        /// Starts nothing and reports false.
        /// </summary>
        public bool RunProcess(string exe, string cmdLine)
        {
            return false;
        }

        public string GetDirectory(string exe, int location, bool checkPathExists, bool omitPlatformSuffix)
        {
            // A file beside the hosted assemblies (the plug-in CaldeBex.dll) is found there; any other
            // (the stair and ramp folders) in the host folder.
            string path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(DummyStrakon).Assembly.Location), exe);
            // If the file is in neither place, the host-folder path is still returned; location,
            // checkPathExists and omitPlatformSuffix are not read.
            return System.IO.File.Exists(path) ? path : System.IO.Path.Combine(StrakonUtil.Config.StrakonDirectory, exe);
        }

        /// <summary>
        /// Each library path getter here returns a fixed absolute path that ignores the
        /// configuration, unlike GetStrakonTempPath and GetSystemPath, which build on
        /// StrakonUtil.Config; flex parts path and library path are the same.
        /// </summary>
        public string GetFlexPartsPath()
        {
            return "c:/standard-flex-parts";
        }

        public string GetFlexPartsLibraryPath()
        {
            return "c:/standard-flex-parts";
        }

        public string GetFlexPartsArchivePath()
        {
            return "c:/standard-flex-parts/standard-archive";
        }

        public string GetBuiltInPartsPath()
        {
            return "c:/standard-built-in-parts";
        }

        public string GetBuiltInPartsLibraryPath()
        {
            return "c:/standard-built-in-parts";
        }

        public string GetBuiltInPartsGroupLibraryPath()
        {
            return "c:/standard-built-in-parts-group";
        }

        public string GetBuiltInPartsArchivePath()
        {
            return "c:/standard-built-in-parts/standard-archive";
        }

        public string GetModelReferencesPath()
        {
            return "c:/standard-model-references";
        }

        public string GetIfcReferencesPath()
        {
            return "c:/standard-ifc-references";
        }

        public string GetReinforcementLibraryPath()
        {
            return "c:/standard-reinforcement";
        }

        public string GetSpecialMeshesPath()
        {
            return "c:/standard-special-meshes";
        }

        public string GetGroovesPath()
        {
            return "c:/standard-grooves";
        }

        /// <summary>
        /// Nothing is copied; the result is false, as for the shop drawing, built-in part and
        /// save-as calls below.
        /// </summary>
        public bool CopyFlexPart(string fileSource, string fileTarget, string konSource, string konTarget)
        {
            System.Windows.Forms.MessageBox.Show("CopyFlexPart");
            return false;
        }

        public bool CopyShopDrawing(string fileSource, string fileTarget, string konSource, string konTarget)
        {
            System.Windows.Forms.MessageBox.Show("CopyShopDrawing");
            return false;
        }

        public bool CopyBuiltInPart(string fileSource, string fileTarget)
        {
            System.Windows.Forms.MessageBox.Show("CopyBuiltInPart");
            return false;
        }

        public bool SaveAsFlexPart(int adminType, ref string name_source, ref string name_target)
        {
            System.Windows.Forms.MessageBox.Show("SaveAsFlexParts");
            return false;
        }

        /// <summary>
        /// A fixed annotation pool file that is not checked for existence.
        /// </summary>
        public string GetAnnotationPoolFile()
        {
            return "c:/annotationpool.sud";
        }

        /// <summary>
        /// Returns 1 without filling builtin; name and alias are not read.
        /// </summary>
        public int GetBuiltInPartItem(string name, string alias, ref Fensarex.StrakonInterfaces.BuiltIn.Data builtin)
        {
            return 1;
        }

        public void UpdateAllBuiltInPartItems(string name, ref Fensarex.StrakonInterfaces.BuiltIn.Data builtin)
        {
        }

        public void UpdateBuiltInPartItemPositions(string[] positionsOld, string[] positionsNew)
        {
        }

        /// <summary>
        /// Returns 1 and leaves builtin as passed, like the two list getters below.
        /// </summary>
        public int GetBuiltInPartItemFromPosition(string position, ref Fensarex.StrakonInterfaces.BuiltIn.Data builtin)
        {
            return 1;
        }

        public int GetBuiltInPartItemList(int mode, ref BuiltInPartList items)
        {
            return 1;
        }

        /// <summary>
        /// position stays as passed; no next position is computed.
        /// </summary>
        public void GetBuiltInPartItemNextPosition(ref string position)
        {
        }

        public int GetBuiltInPartItemListFromFile(string file, ref BuiltInPartList items)
        {
            return 1;
        }

        public void BuiltInPartItemDeleteInitialized()
        {
        }

        public void FlexPartItemDeleteInitialized()
        {
        }

        public void ShowFlexPartsDataDialog(int i3dtype, string[] files, string alias)
        {
        }

        public void ShowSpecialWireMeshDataDialog(string[] files, string alias)
        {
        }

        public void Invalidate3dViewIcon()
        {
        }

        /// <summary>
        /// Reports a size of zero by zero whatever the text holds.
        /// </summary>
        public void RtfExpand(out double width, out double height, ref Fensarex.StrakonInterfaces.DrawingData.TextData textData, ref Fensarex.StrakonInterfaces.DrawingData.TextData textDataExpd)
        {
            width = 0.0;
            height = 0.0;
            // The sample drawing has no text variables: the expanded text is the text itself.
            textDataExpd.Type = textData.Type;
            textDataExpd.Data = textData.Data;
        }

        /// <summary>
        /// Every logger name gets IntPtr.Zero; the log methods below accept that pointer without
        /// reading it.
        /// </summary>
        public void LogGet(string loggerName, out IntPtr loggerPointer)
        {
            // Dummy
            loggerPointer = IntPtr.Zero;
        }

        public void LogDebug(IntPtr loggerPointer, string message)
        {
        }

        public void LogInfo(IntPtr loggerPointer, string message)
        {
        }

        /// <summary>
        /// Only errors reach the user, as a message box captioned "Log Error"; debug and info
        /// messages are dropped.
        /// </summary>
        public void LogError(IntPtr loggerPointer, string message)
        {
            System.Windows.Forms.MessageBox.Show(message, "Log Error");
        }

        /// <summary>
        /// All three level checks report false, so a caller that checks before logging writes
        /// nothing, errors included.
        /// </summary>
        public bool IsLogDebugEnabled(IntPtr loggerPointer)
        {
            return false;
        }

        public bool IsLogInfoEnabled(IntPtr loggerPointer)
        {
            return false;
        }

        public bool IsLogErrorEnabled(IntPtr loggerPointer)
        {
            return false;
        }

        /// <summary>
        /// Both arrays are empty but not null.
        /// </summary>
        public void GetLoggingConfiguration(out string[] activeLoggers, out string[] patterns)
        {
            activeLoggers = new string[0];
            patterns = new string[0];
        }

        /// <summary>
        /// Both overloads give an empty path for every file name.
        /// </summary>
        public string GetStrakonExePath(string fileName)
        {
            return "";
        }

        public void GetStrakonExePath(out string path, string fileName)
        {
            path = string.Empty;
        }

        /// <summary>
        /// Three fixed template names.
        /// </summary>
        public void GetAnnotationTemplateNames(out string[] names)
        {
            names = new string[]
                {
                    "standard-min",
                    "standard-normal",
                    "standard-max"
                };
        }

        /// <summary>
        /// Lists the same three names for any folder and extension, without touching the file
        /// system.
        /// </summary>
        public void GetFilesWithExtension(string path, string ext, out string[] names)
        {
            names = new[] { "test1", "test2", "test3" };
        }

        /// <summary>
        /// No file is read or written.
        /// </summary>
        public void ConvertCadCamFile(string cadcamFile, string xmlFile)
        {
        }

        /// <summary>
        /// Same pattern as the export tables: a null list is created, Data is replaced with three
        /// line types numbered 1 to 3, and the file path is not read.
        /// </summary>
        public void GetDwgImportTranslationFileLinesList(string dtaFilePath, ref ImportTranslationFileLinesList linesList)
        {
            if (linesList == null)
            {
                linesList = new ImportTranslationFileLinesList();
            }

            var lines = new List<ImportTranslationFileLine>();

            var item = new ImportTranslationFileLine();
            item.StrakonLinetypeNumber = 1;
            item.AutoCadLineType = "Continuous";
            lines.Add(item);

            item = new ImportTranslationFileLine();
            item.StrakonLinetypeNumber = 2;
            item.AutoCadLineType = "VERDECKT";
            lines.Add(item);

            item = new ImportTranslationFileLine();
            item.StrakonLinetypeNumber = 3;
            item.AutoCadLineType = "STRICHPUNKT";
            lines.Add(item);

            linesList.Data = lines;
        }

        /// <summary>
        /// Announces the call; the import table is not stored.
        /// </summary>
        public void SetDwgImportTranslationFileLinesList(string dtaFilePath, ref ImportTranslationFileLinesList linesList)
        {
            System.Windows.Forms.MessageBox.Show("SetDwgImportTranslationFileLinesList");
        }

        /// <summary>
        /// Four pens numbered 1 to 4 with fixed color entries, in a list created if null.
        /// </summary>
        public void GetDwgImportTranslationFilePensList(string dtaFilePath, ref ImportTranslationFilePensList pensList)
        {
            if (pensList == null)
            {
                pensList = new ImportTranslationFilePensList();
            }

            var pens = new List<ImportTranslationFilePen>();

            var item = new ImportTranslationFilePen();
            item.StrakonPenNumber = 1;
            item.AutoCadColorNumber = "ACAD-Farbnr 1 ROT";
            pens.Add(item);

            item = new ImportTranslationFilePen();
            item.StrakonPenNumber = 2;
            item.AutoCadColorNumber = "ACAD-Farbnr 6 MAGENTA";
            pens.Add(item);

            item = new ImportTranslationFilePen();
            item.StrakonPenNumber = 3;
            item.AutoCadColorNumber = "ByLayer";
            pens.Add(item);

            item = new ImportTranslationFilePen();
            item.StrakonPenNumber = 4;
            item.AutoCadColorNumber = "ACAD-Farbnr 153";
            pens.Add(item);

            pensList.Data = pens;
        }

        public void SetDwgImportTranslationFilePensList(string dtaFilePath, ref ImportTranslationFilePensList pensList)
        {
            System.Windows.Forms.MessageBox.Show("SetDwgImportTranslationFilePensList");
        }

        /// <summary>
        /// Three fonts numbered 1 to 3, the same names as the export table but without width
        /// factors.
        /// </summary>
        public void GetDwgImportTranslationFileFontsList(string dtaFilePath, ref ImportTranslationFileFontsList fontsList)
        {
            if (fontsList == null)
            {
                fontsList = new ImportTranslationFileFontsList();
            }

            var fonts = new List<ImportTranslationFileFont>();

            var item = new ImportTranslationFileFont();
            item.FontNumber = 1;
            item.StrakonFont = "Normschrift breit gerade";
            item.AutoCadFontName = "isocp.shx";
            item.AutoCadStyleName = "NBg";
            fonts.Add(item);

            item = new ImportTranslationFileFont();
            item.FontNumber = 2;
            item.StrakonFont = "Normschrift breit schräg";
            item.AutoCadFontName = "complex.shx";
            item.AutoCadStyleName = "Norm breit schräg";
            fonts.Add(item);

            item = new ImportTranslationFileFont();
            item.FontNumber = 3;
            item.StrakonFont = "Pica";
            item.AutoCadFontName = "italict.shx";
            item.AutoCadStyleName = "Pica";
            fonts.Add(item);

            fontsList.Data = fonts;
        }

        public void SetDwgImportTranslationFileFontsList(string dtaFilePath, ref ImportTranslationFileFontsList fontsList)
        {
            System.Windows.Forms.MessageBox.Show("SetDwgImportTranslationFileFontsList");
        }

        /// <summary>
        /// Layers 0 to 2, all marked for import.
        /// </summary>
        public void GetDwgImportTranslationFileLayersList(string dtaFilePath, ref ImportTranslationFileLayersList layersList)
        {
            if (layersList == null)
            {
                layersList = new ImportTranslationFileLayersList();
            }

            var layers = new List<ImportTranslationFileLayer>();

            var item = new ImportTranslationFileLayer();
            item.LayerNumber = 0;
            item.LayerText = "Grundebene";
            item.Import = true;
            item.AutoCadLayer = "0";
            layers.Add(item);

            item = new ImportTranslationFileLayer();
            item.LayerNumber = 1;
            item.LayerText = "Schalung";
            item.Import = true;
            item.AutoCadLayer = "Schalung";
            layers.Add(item);

            item = new ImportTranslationFileLayer();
            item.LayerNumber = 2;
            item.LayerText = "Bewehrung";
            item.Import = true;
            item.AutoCadLayer = "Bewehrung";
            layers.Add(item);

            layersList.Data = layers;
        }

        public void SetDwgImportTranslationFileLayersList(string dtaFilePath, ref ImportTranslationFileLayersList layersList)
        {
            System.Windows.Forms.MessageBox.Show("SetDwgImportTranslationFileLayersList");
        }


        /// <summary>
        /// Line type 1, pen 2, layer 0 and font 1, written into the caller's defaults.
        /// </summary>
        public void GetDwgImportTranslationFileDefaults(string dtaFilePath, ref TranslationFileDefaults defaults)
        {
            defaults.LineTypeNumber = 1;
            defaults.PenNumber = 2;
            defaults.LayerNumber = 0;
            defaults.FontNumber = 1;
        }

        /// <summary>
        /// Announces the call; the defaults are not stored.
        /// </summary>
        public void SetDwgImportTranslationFileDefaults(string dtaFilePath, ref TranslationFileDefaults defaults)
        {
            System.Windows.Forms.MessageBox.Show("SetDwgImportTranslationFileDefaults");
        }

        /// <summary>
        /// Reports success with both layer lists left as passed.
        /// </summary>
        public bool ReadLayerAssignmentFromMacroFile(string translationFile, int eltyp, ref LayerList importLayers, ref LayerList assignedLayers)
        {
            return true;
        }

        /// <summary>
        /// The representation passed is not stored.
        /// </summary>
        public void SetGraphicRepresentation(ref ModelView modelView, ref GraphicRepresentation graphicRepr)
        {
        }

        public void GetGraphicRepresentation(ref ModelView modelView, out GraphicRepresentation graphicRepr)
        {
            // An empty representation, as the host's out parameter always holds an object.
            graphicRepr = new GraphicRepresentation();
        }

        public void ShowPartsViewSettingsModelDialog(IntPtr editorPointer, string[] fileNames)
        {
        }

        public void ShowCubeEditPart(string fileName)
        {
        }

        public void ShowCubeEditSpecialWireMesh(string fileName)
        {
        }

        public void ShowCubeEditProfile(string fileName, int mode)
        {
        }

        /// <summary>
        /// Shows nothing and returns 0.
        /// </summary>
        public int ShowCubeNonModal(IntPtr editor)
        {
            return 0;
        }

        /// <summary>
        /// There is no drawing window, so the handle is IntPtr.Zero.
        /// </summary>
        public IntPtr GetHWNDDrawing()
        {
            return IntPtr.Zero;
        }

        /// <summary>
        /// No rebar data: data is null and the result false, so a caller must check the result
        /// before using data.
        /// </summary>
        public bool GetRebarAdminData(out Fensarex.StrakonInterfaces.RebarAdmin.Data data)
        {
            data = null;
            return false;
        }

        public void GetTexturesAdminData(IntPtr editor, int textureId, string imagePath, double textureReflection, double textureWidth)
        {
        }

        public void SetCurrentDrawingStatus()
        {
        }

        /// <summary>
        /// Announces the call; both ref values stay as passed.
        /// </summary>
        public void ShowPpsDialog(ref Fensarex.StrakonInterfaces.DrawingData.Data drawingData, ref Settings drawingDataSettings)
        {
            System.Windows.Forms.MessageBox.Show("ShowPpsDialog");
        }

        /// <summary>
        /// Leaves drawingList unchanged, unlike FillDrawingList, which reads the drawing files of a
        /// folder.
        /// </summary>
        public void OpenDbAndFillDrawingList(string path, ref DrawingList drawingList)
        {
        }

        public void BeforeCubeEditorCreate()
        {
        }

        public void AfterCubeEditorCreate(IntPtr editor)
        {
        }

        /// <summary>
        /// Reports that external references are in use.
        /// </summary>
        public bool WithoutExternalReference()
        {
            return false;
        }

        /// <summary>
        /// This and the four dialog callbacks after it return false and leave path unchanged.
        /// </summary>
        public bool ShowFlexStairStraightDialogCb(ref string path, bool update, IntPtr applicationPtr)
        {
            return false;
        }

        public bool ShowFlexStairSingleWinderDialogCb(ref string path, bool update, IntPtr applicationPtr)
        {
            return false;
        }

        public bool ShowFlexStairDoubleWinderDialogCb(ref string path, bool update, IntPtr applicationPtr)
        {
            return false;
        }

        public bool ShowFlexStairWellDialogCb(ref string path, bool update, IntPtr applicationPtr)
        {
            return false;
        }

        public bool ShowRampDialogCb(ref string path, bool update, IntPtr applicationPtr)
        {
            return false;
        }

        /// <summary>
        /// fileNames stays as passed, as in the two calls after it.
        /// </summary>
        public void UsedFlexPartsInProject(ref string[] fileNames)
        {
        }

        public void UsedBuiltInPartsInProject(ref string[] fileNames)
        {
        }

        public void UsedSpecialMeshesInProject(ref string[] fileNames)
        {
        }

        /// <summary>
        /// The view information passed is not stored.
        /// </summary>
        public void SetAdditionalViewInfo(ref ModelView modelView, ref AdditionalViewInfo additionalViewInfo)
        {
        }

        public void GetAdditionalViewInfo(ref ModelView modelView, out AdditionalViewInfo additionalViewInfo)
        {
            // Empty view information, as the host's out parameter always holds an object.
            additionalViewInfo = new AdditionalViewInfo();
        }

        /// <summary>
        /// Deletes nothing and reports true.
        /// </summary>
        public bool DeleteFlexPartGenFile(IntPtr editor, int type, string path)
        {
            System.Windows.Forms.MessageBox.Show("deleteFlexPartGenFile");
            return true;
        }

        /// <summary>
        /// No project counts as standalone.
        /// </summary>
        public bool IsStandaloneProject()
        {
            return false;
        }

        /// <summary>
        /// The open state is not stored.
        /// </summary>
        public void SaveQuickBoxIsOpen(bool isOpen)
        {
        }

        public bool IsPreviewVersion()
        {
            return false;
        }
    }
}
