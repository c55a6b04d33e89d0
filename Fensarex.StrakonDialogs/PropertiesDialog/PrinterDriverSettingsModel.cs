/*
 * Lets a user view and edit the settings of one StrakonPrinterDriver in a properties dialog and
 * copies accepted changes back to it. ShowDialog runs the sequence. The constructor picks the
 * CalComp or control-command layout from the driver number and builds the fields through the model
 * builder. SetFieldValues then loads the driver's values, the dialog runs, and GetFieldValues
 * writes the values back only on OK. The read-only and CalComp flags are set before the fields are
 * filled, and UpdateModel, the command editors and GetFieldValues all consult them.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// The constructor is private, so instances come only from ShowDialog, which makes sure
    /// SetFieldValues runs before the dialog shows any field.
    /// </summary>
    public class PrinterDriverSettingsModel : StrakonPropertiesModel
    {
        #region Fields
        
        /// <summary>
        /// The field groups are created here, before InitFields runs, because the builder fills
        /// their members through out parameters and needs an existing object to write into.
        /// </summary>
        private DriverFields Driver = new DriverFields();
        
        private DeviceParameterFields DeviceParameter = new DeviceParameterFields();

        private ShiftDrawingFields ShiftDrawing = new ShiftDrawingFields();
        
        private CalCompParameterFields CalCompParameter = new CalCompParameterFields();
        
        /// <summary>
        /// Holds the command lists for non-CalComp drivers. The builder does not create these; only
        /// SetFieldValues and the command editors fill them.
        /// </summary>
        private ControlCommandsFields ControlCommands = new ControlCommandsFields();
 
        #endregion Fields
        
        #region Constructor
        
        private PrinterDriverSettingsModel(int driverNumber)
        {
            // Driver numbers 6, 8, 9 and 12 select the CalComp layout. The flag must be set before
            // InitFields, because InitFields decides from it which last category to build.
            _calCompDevice = driverNumber == 6 || driverNumber == 8 || driverNumber == 9 || driverNumber == 12;
                
            InitFields();    
        }
        
        private void InitFields()
        {
            // Every field created below is made through this builder, which is bound to this
            // model, and is stored through out into the matching field group.
            StrakonPropertiesModelBuilder modelBuilder = new StrakonPropertiesModelBuilder(this);

            // Driver
            modelBuilder.RootCategory(PrinterDriverSettingsStrings.Driver);
            // The driver information fields are made read-only once, here, and nothing in this
            // class changes that. The other groups are disabled only by UpdateModel and only in
            // some cases.
            modelBuilder.TextField(out Driver.Name, PrinterDriverSettingsStrings.Driver).WithReadOnly(true);
            modelBuilder.NumberField(out Driver.Version, PrinterDriverSettingsStrings.Version).WithReadOnly(true);
            modelBuilder.TextField(out Driver.Description, PrinterDriverSettingsStrings.Description).WithReadOnly(true);
            modelBuilder.TextField(out Driver.DriverLanguage, PrinterDriverSettingsStrings.DriverLanguage).WithReadOnly(true);
            
            // DeviceParameter
            modelBuilder.RootCategory(PrinterDriverSettingsStrings.DeviceParameter);
            // Paper sizes and the shift offsets show three decimals in centimetres. StepSize below
            // shows five decimals and has no unit.
            modelBuilder.NumberField(out DeviceParameter.PaperWidth, PrinterDriverSettingsStrings.PaperWidth).WithUnit(Unit.Centimeter).WithDecimalPlaces(3);
            modelBuilder.NumberField(out DeviceParameter.PaperHeight, PrinterDriverSettingsStrings.PaperHeight).WithUnit(Unit.Centimeter).WithDecimalPlaces(3);
            modelBuilder.NumberField(out DeviceParameter.StepSize, PrinterDriverSettingsStrings.StepSize).WithDecimalPlaces(5);
            // The device type list offers exactly two values, 1 and 2. GetFieldValues writes the
            // chosen value to DeviceParameters[0].
            modelBuilder.ListField(out DeviceParameter.Type, PrinterDriverSettingsStrings.DeviceType, null, GetDeviceTypeOptions());
            // The two pen toggles share one driver value, PenCount (100 or 200); see
            // SetFieldValues and GetFieldValues for how they map.
            modelBuilder.BoolField(out DeviceParameter.SetPenFirst, PrinterDriverSettingsStrings.SetPenFirst);
            modelBuilder.BoolField(out DeviceParameter.SetPenAndColorFirst, PrinterDriverSettingsStrings.SetPenAndColorFirst);

            // ShiftDrawing
            modelBuilder.RootCategory(PrinterDriverSettingsStrings.ShiftDrawing);
            modelBuilder.NumberField(out ShiftDrawing.MoveX, PrinterDriverSettingsStrings.MoveX).WithUnit(Unit.Centimeter).WithDecimalPlaces(3);
            modelBuilder.NumberField(out ShiftDrawing.MoveY, PrinterDriverSettingsStrings.MoveY).WithUnit(Unit.Centimeter).WithDecimalPlaces(3);
            modelBuilder.NumberField(out ShiftDrawing.RotateX, PrinterDriverSettingsStrings.RotateX).WithUnit(Unit.Centimeter).WithDecimalPlaces(3);
            modelBuilder.NumberField(out ShiftDrawing.RotateY, PrinterDriverSettingsStrings.RotateY).WithUnit(Unit.Centimeter).WithDecimalPlaces(3);
            
            // Only one of the two last groups is built, so the members of the other group stay
            // null. That is why SetFieldValues and GetFieldValues repeat this same branch on
            // _calCompDevice.
            if (_calCompDevice)
            {
                // CalCompParameter
                modelBuilder.RootCategory(PrinterDriverSettingsStrings.CalCompDeviceParameter);
                modelBuilder.NumberField(out CalCompParameter.Sync, PrinterDriverSettingsStrings.Sync);
                modelBuilder.NumberField(out CalCompParameter.EndOfLineChar, PrinterDriverSettingsStrings.EndOfLineChar);
                modelBuilder.NumberField(out CalCompParameter.EndOfPlotChar, PrinterDriverSettingsStrings.EndOfPlotChar);
                modelBuilder.NumberField(out CalCompParameter.Resolution, PrinterDriverSettingsStrings.Resolution);
                modelBuilder.NumberField(out CalCompParameter.LinesPattern, PrinterDriverSettingsStrings.LinesPattern);
                modelBuilder.BoolField(out CalCompParameter.Checksum, PrinterDriverSettingsStrings.Checksum);
                modelBuilder.BoolField(out CalCompParameter.DeviceControlLanguageInit, PrinterDriverSettingsStrings.DeviceControlLanguageInit);
                modelBuilder.BoolField(out CalCompParameter.CutPaper, PrinterDriverSettingsStrings.CutPaper);
            }
            else
            {
                // ControlCommands
                modelBuilder.RootCategory(PrinterDriverSettingsStrings.ControlCommands);
                // Each sub-category carries an action that opens the command list editor for its
                // section. The handlers are the three public dialog methods below.
                modelBuilder.SubCategory(PrinterDriverSettingsStrings.Init).WithActionDescriptors(
                    new CategoryActionDescriptor(
                        Imagery.IconId12X12.NotImplemented,
                        InitControlCommandsDialog));
                modelBuilder.SubCategory(PrinterDriverSettingsStrings.Rotate).WithActionDescriptors(
                    new CategoryActionDescriptor(
                        Imagery.IconId12X12.NotImplemented,
                        RotateControlCommandsDialog));
                modelBuilder.SubCategory(PrinterDriverSettingsStrings.End).WithActionDescriptors(
                    new CategoryActionDescriptor(
                        Imagery.IconId12X12.NotImplemented,
                        EndControlCommandsDialog));
            }
        }
        
        #endregion Constructor

        #region FieldSupport

        /// <summary>
        /// Pairs each display string with the integer value stored in the driver. The middle
        /// argument is null for both entries.
        /// </summary>
        private static ListFieldOptions<int> GetDeviceTypeOptions()
        {
            ListFieldOptions<int> options = new ListFieldOptions<int>
            {
                {PrinterDriverSettingsStrings.DeviceType1, null, 1}, {PrinterDriverSettingsStrings.DeviceType2, null, 2}
            };
            return options;
        }

        /// <summary>
        /// The ordinals 0 to 3 are the indexes into the driver's Offsets array, and both load and
        /// save use them. Reordering the members would swap the stored offsets.
        /// </summary>
        private enum Offset
        {
            MoveX,
            MoveY,
            RotateX,
            RotateY
        }
        #endregion FieldSupport
        
        
        #region ActionSupport

        /// <summary>
        /// Opens the editor for the Init list and passes on the read-only flag. The list goes by
        /// ref so the editor can replace it. Only when the editor returns true is the list's new
        /// Count stored, at index 1 of the copied count list.
        /// </summary>
        public void InitControlCommandsDialog()
        {
            PrinterControlCommandsDialog dialog = new PrinterControlCommandsDialog(PrinterDriverSettingsStrings.Init, _readOnly);
            if (dialog.ShowPrinterControlCommandsDialog(ref ControlCommands.Init))
            {
                _controlCommandsCount[1] = ControlCommands.Init.Count;
            }
        }
        
        /// <summary>
        /// Works like the Init editor, but for the Rotate list, whose count goes to index 3.
        /// </summary>
        public void RotateControlCommandsDialog()
        {
            PrinterControlCommandsDialog dialog = new PrinterControlCommandsDialog(PrinterDriverSettingsStrings.Rotate, _readOnly);
            if (dialog.ShowPrinterControlCommandsDialog(ref ControlCommands.Rotate))
            {
                _controlCommandsCount[3] = ControlCommands.Rotate.Count;
            }

        }
        
        /// <summary>
        /// Handles the End list, whose count goes to index 5. The three editor methods touch only
        /// indexes 1, 3 and 5 of the count list.
        /// </summary>
        public void EndControlCommandsDialog()
        {
            PrinterControlCommandsDialog dialog = new PrinterControlCommandsDialog(PrinterDriverSettingsStrings.End, _readOnly);
            if (dialog.ShowPrinterControlCommandsDialog(ref ControlCommands.End))
            {
                _controlCommandsCount[5] = ControlCommands.End.Count;
            }
        }

        #endregion ActionSupport

        
        #region Core
        
        /// <summary>
        /// Ignores updateReason and only disables editors. For a read-only driver the device and
        /// shift fields are disabled. The pen toggles are disabled for read-only drivers and for
        /// every CalComp driver, so on a CalComp driver they keep the values loaded from PenCount.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            if (_readOnly)
            {
                DeviceParameter.PaperWidth.Enabled = false;
                DeviceParameter.PaperHeight.Enabled = false;
                DeviceParameter.StepSize.Enabled = false;
                DeviceParameter.Type.Enabled = false;

                ShiftDrawing.MoveX.Enabled = false;
                ShiftDrawing.MoveY.Enabled = false;
                ShiftDrawing.RotateX.Enabled = false;
                ShiftDrawing.RotateY.Enabled = false;
            }

            if (_readOnly || _calCompDevice)
            {
                DeviceParameter.SetPenFirst.Enabled = false;
                DeviceParameter.SetPenAndColorFirst.Enabled = false;
            }
        }
        
        #endregion Core

        #region Data Setters and Getters

        /// <summary>
        /// Set in SetFieldValues from the driver name. It blocks editing in UpdateModel and in the
        /// command editors, and it makes GetFieldValues write nothing.
        /// </summary>
        private bool _readOnly;

        /// <summary>
        /// Fixed in the constructor from the driver number and never changed afterwards, so the
        /// field layout and the load and save branches always agree.
        /// </summary>
        private bool _calCompDevice;

        /// <summary>
        /// Null when the driver has no count list.
        /// </summary>
        private List<int> _controlCommandsCount;

        /// <summary>
        /// Writes the edited values back into the driver; ShowDialog calls it only after OK. A
        /// read-only driver is left untouched, so ShowDialog can return true with no change made.
        /// </summary>
        private void GetFieldValues(StrakonPrinterDriver strakonPrinterDriver)
        {
            if (_readOnly)
            {
                return;
            }
            
            // The list of counts is a copy that SetFieldValues took from the driver and that the
            // command dialogs have changed; this assignment hands it to the driver.
            strakonPrinterDriver.ControlCommandsCount = _controlCommandsCount;
            strakonPrinterDriver.MaxPapierWidth = DeviceParameter.PaperWidth.Value;
            strakonPrinterDriver.MaxPapierHeight = DeviceParameter.PaperHeight.Value;
            strakonPrinterDriver.StepSize = DeviceParameter.StepSize.Value;
            strakonPrinterDriver.DeviceParameters[0] = DeviceParameter.Type.Value;
            // The pen toggles are applied in this order, so when both are checked PenCount ends as
            // 200. When neither is checked, PenCount keeps its previous value instead of being
            // reset.
            if (DeviceParameter.SetPenFirst.Value)
            {
                strakonPrinterDriver.PenCount = 100;
            }

            if (DeviceParameter.SetPenAndColorFirst.Value)
            {
                strakonPrinterDriver.PenCount = 200;
            }

            // Each offset is stored at the index given by its Offset member, the same index
            // SetFieldValues read it from.
            strakonPrinterDriver.Offsets[(int) Offset.MoveX] = ShiftDrawing.MoveX.Value;
            strakonPrinterDriver.Offsets[(int) Offset.MoveY] = ShiftDrawing.MoveY.Value;
            strakonPrinterDriver.Offsets[(int) Offset.RotateX] = ShiftDrawing.RotateX.Value;
            strakonPrinterDriver.Offsets[(int) Offset.RotateY] = ShiftDrawing.RotateY.Value;
            
            if (_calCompDevice)
            {
                // The casts drop any fraction of the number fields, for example a Sync of 2.7 is
                // stored as 2. Convert.ToInt32 stores the bool fields below as 1 or 0.
                strakonPrinterDriver.DeviceParameters[6] = (int) CalCompParameter.Sync.Value;
                strakonPrinterDriver.DeviceParameters[7] = (int) CalCompParameter.EndOfLineChar.Value;
                strakonPrinterDriver.DeviceParameters[8] = (int) CalCompParameter.EndOfPlotChar.Value;
                strakonPrinterDriver.DeviceParameters[9] = (int) CalCompParameter.Resolution.Value;
                strakonPrinterDriver.DeviceParameters[10] = System.Convert.ToInt32(CalCompParameter.Checksum.Value);
                strakonPrinterDriver.DeviceParameters[11] = (int) CalCompParameter.LinesPattern.Value;
                strakonPrinterDriver.DeviceParameters[12] = System.Convert.ToInt32(CalCompParameter.DeviceControlLanguageInit.Value);
                strakonPrinterDriver.DeviceParameters[13] = System.Convert.ToInt32(CalCompParameter.CutPaper.Value);
            }
            else
            {
                // Non-CalComp drivers get the three command lists back, including any list an
                // editor replaced through its ref parameter. CalComp drivers never have these
                // assigned here.
                strakonPrinterDriver.ControlCommandsInit = ControlCommands.Init;
                strakonPrinterDriver.ControlCommandsRotate = ControlCommands.Rotate;
                strakonPrinterDriver.ControlCommandsEnd = ControlCommands.End;
            }
        }

        /// <summary>
        /// Loads the driver into the fields. It must run after the constructor has created them and
        /// before the dialog is shown.
        /// </summary>
        private void SetFieldValues(StrakonPrinterDriver strakonPrinterDriver)
        {
            // A name that begins with lowercase "standard" makes the whole model read-only. The
            // comparison is case-sensitive, so a name beginning with "Standard" stays editable.
            _readOnly = strakonPrinterDriver.Name.StartsWith("standard");
            
            // The list is copied, so the command dialogs below update the copy, and it only
            // reaches the driver in GetFieldValues.
            _controlCommandsCount = strakonPrinterDriver.ControlCommandsCount == null
                ? null
                : new List<int>(strakonPrinterDriver.ControlCommandsCount);
            
            // Driver
            Driver.Name.Value = strakonPrinterDriver.Name;
            // The driver language is not stored on the driver; it is derived from the driver
            // number each time.
            Driver.Version.Value = strakonPrinterDriver.Version;
            Driver.Description.Value = strakonPrinterDriver.Description;
            Driver.DriverLanguage.Value = GetDriverLanguage(strakonPrinterDriver.Number);
            
            
            // DeviceParameter
            DeviceParameter.PaperWidth.Value = strakonPrinterDriver.MaxPapierWidth;
            DeviceParameter.PaperHeight.Value = strakonPrinterDriver.MaxPapierHeight;
            DeviceParameter.StepSize.Value = strakonPrinterDriver.StepSize;
            DeviceParameter.Type.Value = strakonPrinterDriver.DeviceParameters[0];
            // A PenCount of 100 checks only SetPenFirst, and 200 checks only SetPenAndColorFirst.
            // Any other value, such as 0, leaves both unchecked.
            DeviceParameter.SetPenFirst.Value = (strakonPrinterDriver.PenCount == 100);
            DeviceParameter.SetPenAndColorFirst.Value = (strakonPrinterDriver.PenCount == 200);
            
            // ShiftDrawing
            ShiftDrawing.MoveX.Value = strakonPrinterDriver.Offsets[(int) Offset.MoveX];
            // Each offset is read from the Offsets index given by its Offset member, matching the
            // order GetFieldValues writes them in.
            ShiftDrawing.MoveY.Value = strakonPrinterDriver.Offsets[(int) Offset.MoveY];
            ShiftDrawing.RotateX.Value = strakonPrinterDriver.Offsets[(int) Offset.RotateX];
            ShiftDrawing.RotateY.Value = strakonPrinterDriver.Offsets[(int) Offset.RotateY];
            
            // CalComp | ControlCommands
            if (_calCompDevice)
            {
                // Convert.ToBoolean treats any non-zero parameter as true, so a stored 2 in slots
                // 10, 12 or 13 shows as checked and is written back as 1.
                CalCompParameter.Sync.Value = strakonPrinterDriver.DeviceParameters[6];
                CalCompParameter.EndOfLineChar.Value = strakonPrinterDriver.DeviceParameters[7];
                CalCompParameter.EndOfPlotChar.Value = strakonPrinterDriver.DeviceParameters[8];
                CalCompParameter.Resolution.Value = strakonPrinterDriver.DeviceParameters[9];
                CalCompParameter.Checksum.Value = System.Convert.ToBoolean(strakonPrinterDriver.DeviceParameters[10]);
                CalCompParameter.LinesPattern.Value = strakonPrinterDriver.DeviceParameters[11];
                CalCompParameter.DeviceControlLanguageInit.Value = System.Convert.ToBoolean(strakonPrinterDriver.DeviceParameters[12]);
                CalCompParameter.CutPaper.Value = System.Convert.ToBoolean(strakonPrinterDriver.DeviceParameters[13]);
            }
            else
            {
                // Unlike the counts, no new lists are made here; the model keeps whatever lists
                // the driver properties return.
                ControlCommands.Init = strakonPrinterDriver.ControlCommandsInit;
                ControlCommands.Rotate = strakonPrinterDriver.ControlCommandsRotate;
                ControlCommands.End = strakonPrinterDriver.ControlCommandsEnd;
            }
        }
        
        /// <summary>
        /// Maps a driver number to its display string, and several numbers share one string. For
        /// example 1, 3, 4, 7, 13 and 17 all give DriverLanguage1, and 9 and 12 both give
        /// DriverLanguage9. Numbers without a case, such as 23, 24 or any negative value, give
        /// DriverLanguageUnknown.
        /// </summary>
        private string GetDriverLanguage(int driverNumber)
        {
            switch (driverNumber)
            {
                case 0:
                case 5:
                    return PrinterDriverSettingsStrings.DriverLanguage0;
                case 1:
                case 3:
                case 4:
                case 7:
                case 13:
                case 17:
                    return  PrinterDriverSettingsStrings.DriverLanguage1;
                case 2:
                    return PrinterDriverSettingsStrings.DriverLanguage2;
                case 6:
                    return PrinterDriverSettingsStrings.DriverLanguage6;
                case 8:
                    return PrinterDriverSettingsStrings.DriverLanguage8;
                case 9:
                case 12:
                    return PrinterDriverSettingsStrings.DriverLanguage9;
                case 10:
                    return PrinterDriverSettingsStrings.DriverLanguage10;
                case 11:
                    return PrinterDriverSettingsStrings.DriverLanguage11;
                case 14:
                    return PrinterDriverSettingsStrings.DriverLanguage14;
                case 15:
                    return PrinterDriverSettingsStrings.DriverLanguage15;
                case 16:
                    return PrinterDriverSettingsStrings.DriverLanguage16;
                case 18:
                    return PrinterDriverSettingsStrings.DriverLanguage18;
                case 19:
                    return PrinterDriverSettingsStrings.DriverLanguage19;
                case 20:
                    return PrinterDriverSettingsStrings.DriverLanguage20;
                case 21:
                    return PrinterDriverSettingsStrings.DriverLanguage21;
                case 22:
                    return PrinterDriverSettingsStrings.DriverLanguage22;
                case 25:
                    return PrinterDriverSettingsStrings.DriverLanguage25;
                default:
                    return PrinterDriverSettingsStrings.DriverLanguageUnknown;
            }
        }

        #endregion Data Setters and Getters

        #region Custom Dialog Structures

        /// <summary>
        /// Read-only driver information. InitFields fills these members through out parameters.
        /// </summary>
        private class DriverFields
        {
            public TextField Name;
            
            public NumberField Version;
            
            public TextField Description;
            
            public TextField DriverLanguage;
        }

        /// <summary>
        /// Editors for paper size, step size, device type and the pen toggles. This group is built
        /// for every driver.
        /// </summary>
        private class DeviceParameterFields
        {
            public NumberField PaperWidth;
            
            public NumberField PaperHeight; 
            
            public NumberField StepSize;
            
            public ListField<int> Type;
            
            public BoolField SetPenFirst;
            
            public BoolField SetPenAndColorFirst;
        }
        
        /// <summary>
        /// Offset editors, stored in the driver's Offsets at the indexes given by the Offset enum.
        /// </summary>
        private class ShiftDrawingFields
        {
            public NumberField MoveX;
            
            public NumberField MoveY;
            
            public NumberField RotateX;
            
            public NumberField RotateY;
        }
        
        /// <summary>
        /// Built only for CalComp drivers. Each member maps to one DeviceParameters slot from 6 to
        /// 13.
        /// </summary>
        private class CalCompParameterFields
        {
            public NumberField Sync;
            
            public NumberField EndOfLineChar;
            
            public NumberField EndOfPlotChar;
            
            public NumberField Resolution;
            
            public NumberField LinesPattern;
            
            public BoolField Checksum;
            
            public BoolField DeviceControlLanguageInit;
            
            public BoolField CutPaper;
        }
        
        /// <summary>
        /// These are plain command lists, not editors. Only PrinterControlCommandsDialog changes
        /// them, and they are used only for non-CalComp drivers.
        /// </summary>
        private class ControlCommandsFields
        {
            public List<string> Init;
            
            public List<string> Rotate;
            
            public List<string> End;
        }
        
        #endregion Custom Dialog Structures      
        
        /// <summary>
        /// Builds the model for the driver's number, loads it and shows the properties dialog.
        /// Returns true on OK, even for a read-only driver where nothing is written. Returns false
        /// for any other result, in which case GetFieldValues is never called.
        /// </summary>
        public static bool ShowDialog(StrakonPrinterDriver strakonPrinterDriver)
        {
            PrinterDriverSettingsModel printerDriverSettingsModel = new PrinterDriverSettingsModel(strakonPrinterDriver.Number);
        
            printerDriverSettingsModel.SetFieldValues(strakonPrinterDriver);
            
            DialogResult result = StrakonPropertiesDialog.ShowDialog(
                PropertiesDialogStyle.Pure,
                printerDriverSettingsModel,
                PrinterDriverSettingsStrings.DriverData,
                "PrinterDriverSettingsModel",
                false);
            if (result == DialogResult.OK)
            {
                printerDriverSettingsModel.GetFieldValues(strakonPrinterDriver);
                return true;
            }
            return false;
        }
    }
}
