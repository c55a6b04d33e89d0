/*
 * A WinForms control for picking an output device: it loads the devices from Strakon, shows the
 * chosen one's channel, plot file and driver, and lets the user change the device, its number or
 * its plot file path. fillAllControls must run first, because every handler indexes the six
 * parallel arrays that FillControl fills. The combo box, the number box and the device dialog
 * button all update the shared _number and _chapter fields and then raise OutputDeviceChanged, but
 * not while _initMode is set. A chosen plot file is test-written before it is stored, and known
 * user folders in its path are replaced by environment-variable tokens.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.Util;  
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.DialogsBase.Controls;

namespace Fensarex.StrakonDialogs.Controls
{
    [Designer(typeof(DesignerAppearance))]
    public class SmallPrinterControl : Fensarex.DialogsBase.Controls.UserControl
    {
        #region Members
        public int _number = 0;
        public int _chapter = 0;
        private int _modul = 0;
        /// <summary>
        /// These arrays are parallel, so index i in each describes the same device, and they are
        /// replaced as a whole on every FillControl call.
        /// </summary>
        private int[] _listChapters;
        private int[] _listNumbers;
        private string[] _listNames;
        private string[] _listChannels;
        private string[] _listPlotFiles;
        private string[] _listTreiber;
        public EventHandler OutputDeviceChanged;

        /// <summary>
        /// Set only during fillAllControls, so that setting SelectedIndex in FillControl does not
        /// report a user change through OutputDeviceChanged.
        /// </summary>
        private bool _initMode = false;

        const int MAX_PATH = 256;

        /// <summary>
        /// True when the current driver name contains "standard_pdf_" in any letter case; it
        /// selects the PDF file filter and the stripping of a ".pdf" extension.
        /// </summary>
        private bool _pdf = false;

        private System.ComponentModel.IContainer components;
        private Fensarex.DialogsBase.Controls.TextBox _nameDriver;
        private System.Windows.Forms.Label _label1;
        private Fensarex.DialogsBase.Controls.StrakonTextBox _deviceNumber;
        public Fensarex.DialogsBase.Controls.TextBox _plotFileName;
        private Fensarex.DialogsBase.Controls.IconButtonSmall _selectPlotFileNameButton;
        private Fensarex.DialogsBase.Controls.IconButtonSmall _selectDeviceButton;
        private Fensarex.DialogsBase.Controls.ComboBox _comboBoxDevice;
        private Fensarex.DialogsBase.Controls.TextBox _outputChanel;
        private System.Windows.Forms.Label _label4;
        private System.Windows.Forms.Label _label3;
        private System.Windows.Forms.Label _label2;
	    #endregion Members

        public SmallPrinterControl()
        {
            InitializeComponent();
            ResizeRedraw = true;
        }

        /// <summary>
        /// _initMode is raised before FillControl and cleared after it, so that only later user
        /// actions reach OutputDeviceChanged subscribers.
        /// </summary>
        public void fillAllControls(int modul, int chapter)
        {
            _chapter = chapter;
            _modul = modul;
            _initMode = true;
            FillControl(chapter);
            _initMode = false;
        }

        private void FillControl(int chapter)
        {
            // The returned count is used to fill the combo box; nothing is selected when it is
            // zero, and the other fields keep their earlier values.
            int itemCount = Strakon.GetAllNamesAndNumbersOfOutputDevices(out _listChapters, out _listNumbers, out _listNames, out _listChannels,out _listPlotFiles, out _listTreiber);
            _comboBoxDevice.Items.Clear();
            for (int i = 0; i < itemCount; i++)
            {
                _comboBoxDevice.Items.Add(_listNames[i]);
            }
            if (itemCount > 0)
            {
                // GetIndexOfChapter falls back to 0, so an unknown chapter selects the first
                // device.
                int index = this.GetIndexOfChapter(chapter);
                this.FillControlItemsFromSelectedIndex(index);
                // When this changes the selection, the SelectedIndexChanged handler also runs and
                // sets _chapter from _listChapters, so with the fallback _chapter becomes the
                // first device's chapter.
                _comboBoxDevice.SelectedIndex  = index;
                _number = _listNumbers[index];
                _deviceNumber.Text = _number.ToString();
            }
        }
        private void FillControlItemsFromSelectedIndex(int selectedIndex)
        {
            if (selectedIndex >=0 && selectedIndex < _listNames.Length) 
            {
                _outputChanel.Text = _listChannels[selectedIndex];
                _plotFileName.Text = _listPlotFiles[selectedIndex];
                // The plot file box and its browse button are enabled only when the device has a
                // stored plot file path.
                _plotFileName.Enabled = _selectPlotFileNameButton.Enabled =  _plotFileName.Text.Length >0;
                _nameDriver.Text = _listTreiber[selectedIndex];
                if (_nameDriver.Text.Length > 0)
                {
                   _pdf = _nameDriver.Text.ToLower().Contains("standard_pdf_") ;
                }
                else 
                {
                    _pdf = false;
                }
            }
        }

       private void _selectPlotFileNameButton_Click(object sender, EventArgs e)
        {
            
            // The dialog starts from the current path, or from "stddplo" when the box is empty,
            // and RestoreDirectory puts the process working directory back afterwards.
            SaveFileDialog fileDlg = new SaveFileDialog();
            if (_plotFileName.Text.Length != 0)
               fileDlg.FileName = _plotFileName.Text;
            else
                fileDlg.FileName = "stddplo";
            fileDlg.InitialDirectory = System.IO.Directory.GetCurrentDirectory();
            fileDlg.RestoreDirectory = true;
            if (_pdf)
                fileDlg.Filter = SmallPrinterControlStrings.PDF_Files;
            else
                fileDlg.Filter = SmallPrinterControlStrings.SelectFileType;
            fileDlg.AddExtension = true;
            
            if (fileDlg.ShowDialog() == DialogResult.OK)
            {
                int selectedIndex = _comboBoxDevice.SelectedIndex ;
                if (this.validateFileName(fileDlg.FileName))
                {
                    string str = fileDlg.FileName;
                    // A PDF driver gets the path without its extension, for example
                    // "C:\out\plan.pdf" becomes "C:\out\plan".
                    if ((_pdf ) && (str.ToLower().EndsWith(".pdf" )) )
                        str = str.Substring(0, str.Length - 4 );
                    // The path is written to the list as well as the box, so reselecting this
                    // device in the combo box shows the new path.
                    _plotFileName.Text = _listPlotFiles[selectedIndex] = parsePath(str);
                }
            }
            Dialog.ResetLocale();
         
       }

       public string parsePath(string ziel)
       {
           string var;
           string html  = ziel;
           try 
           {
               var = System.Environment.GetEnvironmentVariable("LOCALAPPDATA");
               int index = html.IndexOf(var, StringComparison.OrdinalIgnoreCase); 
               if (index >= 0)
               {
                   html = html.Remove(index, var.Length); 
                   html = html.Insert(index, "%localappdata%"); 
               }
           }
           catch{}
           try 
           {
               var = System.Environment.GetEnvironmentVariable("USERPROFILE"); 
               int index = html.IndexOf(var, StringComparison.OrdinalIgnoreCase);
               if (index >= 0)
               {
                   html = html.Remove(index, var.Length);
                   html = html.Insert(index, "%userprofile%"); 
               }
           }
           catch{}
           try 
           {
               var = System.Environment.GetEnvironmentVariable("PUBLIC");
               int index = html.IndexOf(var, StringComparison.OrdinalIgnoreCase);
               if (index >= 0)
               {
                   html = html.Remove(index, var.Length);
                   html = html.Insert(index, "%public%"); 
               }
           }
           catch{}
           return html; 
       }

        private void _selectDeviceButton_Click(object sender, System.EventArgs e)
        {
            // The dialog works on a copy passed by ref, and the control is refilled from whichever
            // chapter the dialog returns.
            int _chapterTmp = _chapter; 
            using(new SwitchToOldStrakonDialog())
            {
              Strakon.ShowPrinterDialog(ref _chapterTmp, _modul);
            }
            _chapter = _chapterTmp;
            this.FillControl(_chapterTmp);
            this.OutputDeviceHasChanged(sender, e);
        }

        private void OutputDeviceHasChanged(object sender, System.EventArgs e)
        {
            // The event is raised only outside initialisation and only when a handler is attached.
            if (!_initMode && (this.OutputDeviceChanged != null)) this.OutputDeviceChanged(sender, e);
        }

        /// <summary>
        /// A user selection refreshes the detail boxes and copies the device's number and chapter
        /// into the shared fields before notifying subscribers.
        /// </summary>
        private void _comboBoxDevice_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int selectedIndex = _comboBoxDevice.SelectedIndex ;
            FillControlItemsFromSelectedIndex(selectedIndex);
            _number = _listNumbers[selectedIndex];
            _deviceNumber.Text = _number.ToString();
            _chapter = _listChapters[selectedIndex];
            this.OutputDeviceHasChanged(sender, e);
        }

        /// <summary>
        /// This is a linear search that returns the first match, or 0 when no device has the
        /// chapter.
        /// </summary>
        private int GetIndexOfChapter(int chapter)
        {
            for (int i = 0; i < _listChapters.Length; i++)
            {
                if (_listChapters[i] == chapter)
                {
                    return i;
                }
            }
            return 0;
        }

        private bool IsValidFileName(string filename)
        {       
            if (string.IsNullOrEmpty(filename))
                return false;

            if (filename.Length > MAX_PATH)
                return false;

            char[] invalidFileNameChars = System.IO.Path.GetInvalidFileNameChars();
           
            try 
            {
                string dir = System.IO.Path.GetDirectoryName(filename);
                string fileNameOnly = System.IO.Path.GetFileName(filename);
                if (!string.IsNullOrEmpty(dir) && (dir.IndexOfAny( System.IO.Path.GetInvalidPathChars()) >=0))
                        return false;

                if (string.IsNullOrEmpty(fileNameOnly) || (fileNameOnly.IndexOfAny(invalidFileNameChars) >=0))
                    return false;
                if (!string.IsNullOrEmpty(dir) && !string.IsNullOrEmpty(System.IO.Path.GetFileName(dir))) 
                    return IsValidFileName(dir);
            } 
            catch (Exception)
            {
                return false;
            }
            return true;

        }

        private void _deviceNumber_Validating(object sender, CancelEventArgs e)
        {
            int selectedNumber = 0;
            // When parsing fails, selectedNumber stays 0, and the message shows that value.
            if (!int.TryParse(_deviceNumber.Text, out selectedNumber) || !(this.hasListNumber(selectedNumber)))
            {
                this.MyNotifyDialog(SmallPrinterControlStrings.Meldung, string.Format(SmallPrinterControlStrings.NAN, selectedNumber), NotifyButtonSet.Ok);
                // Cancelling keeps focus in the box, and Undo restores the previous text.
                e.Cancel = true;
                _deviceNumber.Undo();
                return;
            }
            else 
            {
                // hasListNumber has already found the number, so an index is expected here.
                // Setting SelectedIndex also runs the combo box handler, which refreshes the
                // details and _chapter.
                int index = GetIndexFromNumber(selectedNumber );
                if (index >= 0)
                {
                    _comboBoxDevice.SelectedIndex = index;
                    _number = selectedNumber;
                    OutputDeviceHasChanged(sender, e);
                }
                return;
            }
        }

        private bool hasListNumber(int number)
        {
            foreach (int number2 in _listNumbers)
            {
                if (number == number2)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A message that contains '\n' is split into lines and passed as an array to the
        /// multi-line overload of ShowMessage.
        /// </summary>
        private NotifyDialogResult MyNotifyDialog(string caption, string message, NotifyButtonSet button)
        {
            NotifyDialogResult result=NotifyDialogResult.Ok ;
            if (message.Contains("\n"))
            {
                string[] strArray = message.Split(new char[] { '\n' });
                result = NotifyDialog.ShowMessage(caption, strArray, button);
                return result;
            }
            result = NotifyDialog.ShowMessage(caption, message, button );
            return result;
        }

        /// <summary>
        /// Returns the first matching index; when the number is missing, it shows the WrongNumber
        /// message and returns -1.
        /// </summary>
        private int GetIndexFromNumber(int number)
        {
            for (int i = 0; i < _listNumbers.Length; i++)
            {
                if (_listNumbers[i] == number)
                {
                    return i;
                }
            }
            this.MyNotifyDialog(SmallPrinterControlStrings.Meldung, string.Format(SmallPrinterControlStrings.WrongNumber, number), NotifyButtonSet.Ok);
            return -1;
        }

        /// <summary>
        /// The name is checked after Strakon.ExpandPath, so a tokenised path from parsePath can be
        /// tested. The message shows the name as it was entered.
        /// </summary>
        private bool validateFileName(string filename)
        {
            string filename2 = filename;
            Strakon.ExpandPath(ref filename2);
            int index = filename2.LastIndexOf('\\');
            try
            {
                // A parent directory is created only when the last backslash lies past position 1.
                // For example, "C:\a\b.plt" creates "C:\a", while "\b.plt" creates nothing.
                // Directories created here stay even if the write test fails.
                if (index > 1)
                {
                    System.IO.Directory.CreateDirectory(filename2.Substring(0, index));
                }
                // A new file is created and then deleted, so the check leaves no file behind. An
                // existing file is only opened for writing and closed, which does not truncate it.
                if (!System.IO.File.Exists(filename2))
                {
                    System.IO.File.OpenWrite(filename2).Close();
                    System.IO.File.Delete(filename2);
                }
                else
                {
                    System.IO.File.OpenWrite(filename2).Close();
                }
            }
            catch(Exception e)
            {
               this.MyNotifyDialog(SmallPrinterControlStrings.Meldung, string.Format(SmallPrinterControlStrings.InvalidFileName, filename), NotifyButtonSet.Ok);
               return false;
            }
            return true;
        }

        /// <summary>
        /// On failure, focus stays in the box and the text reverts. Typed text is not copied into
        /// _listPlotFiles.
        /// </summary>
        private void _plotFileName_Validating(object sender, CancelEventArgs e)
        {
            if (!this.validateFileName(_plotFileName.Text))
            {
                 e.Cancel = true;
                _plotFileName.Undo();
            }
        }
        /// <summary>
        /// Layout, text and positions come from the resource file, and the Validating, Click and
        /// SelectedIndexChanged handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(SmallPrinterControl));
            this._nameDriver = new Fensarex.DialogsBase.Controls.TextBox();
            this._label1 = new System.Windows.Forms.Label();
            this._deviceNumber = new Fensarex.DialogsBase.Controls.StrakonTextBox();
            this._selectPlotFileNameButton = new Fensarex.DialogsBase.Controls.IconButtonSmall();
            this._selectDeviceButton = new Fensarex.DialogsBase.Controls.IconButtonSmall();
            this._comboBoxDevice = new Fensarex.DialogsBase.Controls.ComboBox();
            this._outputChanel = new Fensarex.DialogsBase.Controls.TextBox();
            this._plotFileName = new Fensarex.DialogsBase.Controls.TextBox();
            this._label4 = new System.Windows.Forms.Label();
            this._label3 = new System.Windows.Forms.Label();
            this._label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _nameDriver
            // 
            resources.ApplyResources(this._nameDriver, "_nameDriver");
            this._nameDriver.Marked = false;
            this._nameDriver.Name = "_nameDriver";
            // 
            // _label1
            // 
            resources.ApplyResources(this._label1, "_label1");
            this._label1.Name = "_label1";
            // 
            // _deviceNumber
            // 
            resources.ApplyResources(this._deviceNumber, "_deviceNumber");
            this._deviceNumber.Marked = false;
            this._deviceNumber.Name = "_deviceNumber";
            this._deviceNumber.Validating += new System.ComponentModel.CancelEventHandler(this._deviceNumber_Validating);
            // 
            // _selectPlotFileNameButton
            // 
            resources.ApplyResources(this._selectPlotFileNameButton, "_selectPlotFileNameButton");
            this._selectPlotFileNameButton.Icon = Fensarex.Imagery.IconId12X12.e_strakon_kp12_Brief;
            this._selectPlotFileNameButton.Marked = false;
            this._selectPlotFileNameButton.Name = "_selectPlotFileNameButton";
            this._selectPlotFileNameButton.UseVisualStyleBackColor = true;
            this._selectPlotFileNameButton.Click += new System.EventHandler(this._selectPlotFileNameButton_Click);
            // 
            // _selectDeviceButton
            // 
            resources.ApplyResources(this._selectDeviceButton, "_selectDeviceButton");
            this._selectDeviceButton.Icon = Fensarex.Imagery.IconId12X12.e_strakon_kp12_Brief;
            this._selectDeviceButton.Marked = false;
            this._selectDeviceButton.Name = "_selectDeviceButton";
            this._selectDeviceButton.UseVisualStyleBackColor = true;
            this._selectDeviceButton.Click += new System.EventHandler(this._selectDeviceButton_Click);
            // 
            // _comboBoxDevice
            // 
            resources.ApplyResources(this._comboBoxDevice, "_comboBoxDevice");
            this._comboBoxDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxDevice.FormattingEnabled = true;
            this._comboBoxDevice.Name = "_comboBoxDevice";
            this._comboBoxDevice.SelectedIndexChanged += new System.EventHandler(this._comboBoxDevice_SelectedIndexChanged);
            // 
            // _outputChanel
            // 
            resources.ApplyResources(this._outputChanel, "_outputChanel");
            this._outputChanel.Marked = false;
            this._outputChanel.Name = "_outputChanel";
            // 
            // _plotFileName
            // 
            resources.ApplyResources(this._plotFileName, "_plotFileName");
            this._plotFileName.Marked = false;
            this._plotFileName.Name = "_plotFileName";
            this._plotFileName.Validating += new System.ComponentModel.CancelEventHandler(this._plotFileName_Validating);
            // 
            // _label4
            // 
            resources.ApplyResources(this._label4, "_label4");
            this._label4.Name = "_label4";
            // 
            // _label3
            // 
            resources.ApplyResources(this._label3, "_label3");
            this._label3.Name = "_label3";
            // 
            // _label2
            // 
            resources.ApplyResources(this._label2, "_label2");
            this._label2.Name = "_label2";
            // 
            // SmallPrinterControl
            // 
            this.Controls.Add(this._nameDriver);
            this.Controls.Add(this._label1);
            this.Controls.Add(this._deviceNumber);
            this.Controls.Add(this._selectPlotFileNameButton);
            this.Controls.Add(this._selectDeviceButton);
            this.Controls.Add(this._comboBoxDevice);
            this.Controls.Add(this._outputChanel);
            this.Controls.Add(this._plotFileName);
            this.Controls.Add(this._label4);
            this.Controls.Add(this._label3);
            this.Controls.Add(this._label2);
            resources.ApplyResources(this, "$this");
            this.Name = "SmallPrinterControl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
