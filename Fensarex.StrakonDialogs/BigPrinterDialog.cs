/*
 * Shows a modal plot-output dialog. It loads device, margin and plan options through the
 * SysfplotIni and PlotterGer helpers, fills the printer and option controls, and on OK writes the
 * chosen values back to the caller's ref/out parameters and to the ini data. ShowBigPrinterDialog
 * builds the form, sets the starting output mode, shows it and then picks a result path from the
 * _aktion field. The stack-plot buttons and the device-change callback change that field and the
 * shared option state. KexFiles is called with Create in the constructor and then with Ok or
 * Cancel in the button handlers.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;

using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DrawingData;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.Imagery;
using Fensarex.StrakonUtil;
using Fensarex.StrakonDialogs.Controls;

namespace Fensarex.StrakonDialogs
{
  public class BigPrinterDialog : Fensarex.DialogsBase.Dialog
  {
    // ---- DATA-STRUCTURE -------
    // SYSFPLOT.INI
    private struct SYSFPLOT
    {
      private Int32 _m_nummer;
      private Int32 _m_plan_seg;
      public Int32 Nummer
      {
        get { return _m_nummer; }
        set { _m_nummer = value; }
      }

      public Int32 Plan_SEG_plotten
      {
        get { return _m_plan_seg; }
        set { _m_plan_seg = value; }
      }
    }

    /// <summary>
    /// Output mode read by ShowBigPrinterDialog after the form closes. PlotDirekt is set before
    /// showing, PlotGlobal by the global stack button, and PlotEinzeln only after the single stack
    /// dialog returned 1 and xxmar.kex exists.
    /// </summary>
    private enum AUSGABE
    {
      PlotDirekt,
      PlotGlobal,
      PlotEinzeln
    }

    // ---- DATA -----------------
    private static double[] _bf = { 1.0, 0.0, -1.0, -5.0, -2.0, -6.0, -3.0,
                                     -7.0, -4.0, -8.0 };
    /// <summary>
    /// Concatenated directly with "xxmar.kex", so it must already end with a path separator for the
    /// File.Exists checks to look in this folder.
    /// </summary>
    private string _applicationData;
    private string _workingDir;
    private string _ppfad;
    private string _gpfad;
    /// <summary>
    /// Passed to every SysfplotIni, PlotterGer and UseTreiberDatei call to select the module's
    /// data.
    /// </summary>
    private int _modul;
    /// <summary>
    /// Created in the constructor, written before each stack-plot action and on OK, and re-read
    /// after global plan management.
    /// </summary>
    private StackPrintSettingsYY _ykex;
    private AUSGABE _aktion;

    private System.ComponentModel.IContainer components;
    private Fensarex.StrakonDialogs.Controls.SmallPrinterControl _smallPrinterControl;
    private System.Windows.Forms.Panel _mainPanel;
    private Fensarex.DialogsBase.Controls.GroupBox _groupBoxPlotBereich;
    private Fensarex.DialogsBase.Controls.GroupBox _groupBoxPlotter;
    private Fensarex.DialogsBase.Controls.RadioButton _radioButtonStapelPlot;
    private Fensarex.DialogsBase.Controls.RadioButton _radioButtonAktuellerPlan;
    private Fensarex.DialogsBase.Controls.IconButtonLarge _buttonPlandaten;
    private Fensarex.DialogsBase.Controls.IconButtonLarge _buttonEinzeln;
    private Fensarex.DialogsBase.Controls.IconButtonLarge _buttonGlobal;
    private Fensarex.StrakonDialogs.Controls.BigPrinterOptionControl _bigPrinterOptionControl;

    private Data _drawingData = new Data();
    private Grafic _drawingGrafic = new Grafic();
    private Blatt _abmessungen = new Blatt();

    private int _anzahl = 1;

    // -------- INIT ---------------

    public BigPrinterDialog(ref int isteu,
                             int modul,
                             double zeima,
                             double bbla,
                             double hbla,
                             ref int idrehen,
                             ref double fc,
                             ref int[] irand,
                             ref int ibewlis,
                             string ppfad,
                             string gpfad,
                             ref int istapel,
                             out int gernum,
                             ref int ianzcopy,
                             string appdata,
                             string workingdir,
                             out string plotfilename)
    {
      InitializeComponent();
      _modul = modul;
      _applicationData = appdata;
      _workingDir = workingdir;
      _ppfad = ppfad;
      _gpfad = gpfad;

      // Runs before any option is loaded, so the later Ok or Cancel call in the button handlers
      // has a Create to pair with.
      _bigPrinterOptionControl.KexFiles(BigPrinterOptionControl.Backup.Create, _applicationData);

      gernum = SysfplotIni.GetGeraeteNummer(gpfad, _modul);
      // GetRandDaten replaces the caller's whole margin array, so element 6 is saved and put back.
      // Both the incoming and the returned array need at least 7 elements.
      int rand6 = irand[6];
      irand = SysfplotIni.GetRandDaten(gpfad, modul);
      irand[6] = rand6;
      // The ini flag is passed back to the caller as 1 or 0 through the ref parameter, even if the
      // dialog is later cancelled.
      ibewlis = SysfplotIni.GetBEWlisteAufPlan(gpfad, modul) ? 1 : 0;
      int planSEGplotten = SysfplotIni.GetPlanSEGindex(gpfad, modul);
      int planDIAplotten = SysfplotIni.GetPlanDIAindex(gpfad, modul);

      // The callback is set before fillAllControls, so a device change reported while filling
      // already reaches HandleChangesInSmallPrinterDevice.
      _smallPrinterControl.OutputDeviceChanged = HandleChangesInSmallPrinterDevice;
      _smallPrinterControl.fillAllControls(modul, gernum);

      PlotterGer.Flush();
      _smallPrinterControl._plotFileName.Text = PlotterGer.GetNamePlotDatei(gpfad, modul);

      int driverNumber = PlotterGer.TreiberNummer(gpfad, modul);
      // Buttons
      this.ButtonSet = StandardButtonSets.OKCancel;

      _okButton.Click += new System.EventHandler(this.HandleOkButtonClick);
      _cancelButton.Click += new System.EventHandler(this.HandleCancelButtonClick);

      LayoutMainControl(_mainPanel);

      // Plandaten-Daten
      GetPlandatDaten();
      // Must follow GetPlandatDaten, because the sheet size comes from the grafic that call fills.
      _abmessungen.Breite = _drawingGrafic.SheetWidth;
      _abmessungen.Hoehe = _drawingGrafic.SheetHeight;

      // Built before FillOptionControl, which receives it.
      _ykex = new StackPrintSettingsYY(_applicationData, 0);

      _bigPrinterOptionControl.Reset();
      _bigPrinterOptionControl.FillOptionControl(0, irand, idrehen, ibewlis,
                                                   ianzcopy, fc, planSEGplotten,
                                                   planDIAplotten,
                                                   ppfad, gpfad,
                                                   appdata, modul,
                                                   _abmessungen,
                                                   _ykex);

      // Quantity input stays enabled for every driver except number 24.
      _bigPrinterOptionControl._quantity.Enabled = driverNumber != 24;

      // An isteu of 1 from the caller disables stack plotting.
      FillPlanAuswahl(isteu == 1);
      // Initial value only; on OK ShowBigPrinterDialog replaces it with the parsed path.
      plotfilename = _smallPrinterControl._plotFileName.Text;
    }

    private void FillPlanAuswahl(bool KeinStapelPlot)
    {
      // Chained assignment: stack radio, global button and single button all start unchecked or
      // disabled, with the current-plan radio selected.
      _radioButtonStapelPlot.Checked = _buttonGlobal.Enabled = _buttonEinzeln.Enabled = false;
      _radioButtonAktuellerPlan.Checked = true;
      if (Config.StrakonPackage == StrakonPackage.FooHaus
        || Config.StrakonPackage == StrakonPackage.SchaltIng
        || Config.StrakonPackage == StrakonPackage.StromIT
        || KeinStapelPlot)
      {
        _radioButtonStapelPlot.Enabled = false;
      }
      // The plan-data button tooltip includes the drawing name loaded by GetPlandatDaten.
      string txt = string.Format(BigPrinterDialogStrings.ToolTipPlandatenButton, this._drawingData.Name);
      SetToolTip(_buttonPlandaten, txt);
      SetToolTip(_buttonEinzeln, BigPrinterDialogStrings.ToolTipEinzeln);
      SetToolTip(_buttonGlobal, BigPrinterDialogStrings.ToolTipGlobal);
    }

    public static int ShowBigPrinterDialog(ref int isteu,
                                            int modul,
                                            double zeima,
                                            double bbla,
                                            double hbla,
                                            ref int idrehen,
                                            ref double fc,
                                            ref int[] irand,
                                            ref int ibewlis,
                                            string ppfad,
                                            string gpfad,
                                            ref int istapel,
                                            out int gernum,
                                            ref int ianzcopy,
                                            string appdata,
                                            string workingdir,
                                            out string plotfilename)
    {
      BigPrinterDialog form = new BigPrinterDialog(ref isteu,
                                                   modul,
                                                   zeima,
                                                   bbla,
                                                   hbla,
                                                   ref idrehen,
                                                   ref fc,
                                                   ref irand,
                                                   ref ibewlis,
                                                   ppfad,
                                                   gpfad,
                                                   ref istapel,
                                                   out gernum,
                                                   ref ianzcopy,
                                                   appdata,
                                                   workingdir,
                                                   out plotfilename);

      // Set after construction and before ShowDialog; button handlers may change it while the
      // dialog is open.
      form._aktion = AUSGABE.PlotDirekt;
      if (form.ShowDialog() == DialogResult.OK)
      {
        istapel = form._radioButtonStapelPlot.Checked ? 1 : 0;
        if (istapel == 1)
        {
          // Single stack plotting returns 1 at once. GetControlData and all ini writes are
          // skipped, and isteu keeps the caller's value.
          if (form._aktion == AUSGABE.PlotEinzeln)
          {
            return 1;
          }
        }
        Int32 planDIAplotten, planSEGplotten, faktorIndex;
        // Overwrites irand, idrehen, ibewlis, ianzcopy and fc with the control values.
        form._bigPrinterOptionControl.GetControlData(out irand, out idrehen,
                                                           out ibewlis,
                                                           out ianzcopy,
                                                           out fc,
                                                           out faktorIndex,
                                                           out planDIAplotten, out planSEGplotten);
        if (istapel == 1)
        {
          if (form._aktion == AUSGABE.PlotGlobal)
          {
            try
            {
              // Global stack plotting replaces fc with a table entry, e.g. faktorIndex 0 gives
              // 1.0. An index outside the 10 entries throws, the catch ignores it, and fc keeps
              // the value from GetControlData.
              fc = _bf[faktorIndex];
            }
            catch (Exception)
            {
            }
          }
        }
        // The Put calls come first so that WriteChapterInSysfplotIni, which writes for gpfad and
        // modul, includes these values.
        SysfplotIni.PutBEWlisteAufPlan(ibewlis);
        SysfplotIni.PutRandDaten(irand);
        SysfplotIni.PutPlanDIAplotten(planDIAplotten);
        SysfplotIni.PutPlanSEGplotten(planSEGplotten);
        gernum = form._smallPrinterControl._chapter;
        SysfplotIni.PutGeraeteNummer(gernum);
        // A failed write only shows a message; the method still returns 1 with the values set.
        if (!SysfplotIni.WriteChapterInSysfplotIni(gpfad, modul))
        {
          NotifyDialog.ShowMessage(BigPrinterDialogStrings.Error,
                                    String.Format(BigPrinterDialogStrings.WriteError, gpfad),
                                    NotifyButtonSet.Ok); 
        }
        isteu = 0;
        // An empty file name gives ""; otherwise the text goes through parsePath.
        if (form._smallPrinterControl._plotFileName.Text.Length > 0)
        {
          plotfilename = form._smallPrinterControl.parsePath(form._smallPrinterControl._plotFileName.Text);
        }
        else
        {
          plotfilename = "";
        }
        // Stores the file name under the device number just chosen.
        PlotterGer.PutNamePlotDatei(form._gpfad, gernum, plotfilename);
        return 1;
      }
      // Cancel, or any result other than OK, gives isteu -1 and returns 0. The constructor has
      // already set gernum, irand, ibewlis and plotfilename from the ini.
      isteu = -1;
      return 0;
    }

    private void HandleOkButtonClick(object sender, System.EventArgs e)
    {
      // Settings are written before DialogResult closes the form.
      _ykex.Write();
      _bigPrinterOptionControl.KexFiles(BigPrinterOptionControl.Backup.Ok, _applicationData);
      this.DialogResult = DialogResult.OK;
    }

    private void HandleCancelButtonClick(object sender, System.EventArgs e)
    {
      // Paired with the Create call in the constructor, as the Ok call is on OK.
      _bigPrinterOptionControl.KexFiles(BigPrinterOptionControl.Backup.Cancel, _applicationData);
      this.DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// A new output device is saved to the ini at once, and cached plotter data are flushed. The
    /// scale factor is recomputed and the driver use file re-read. The quantity input is then
    /// enabled or locked to 1 depending on that driver.
    /// </summary>
    private void HandleChangesInSmallPrinterDevice(object sender, System.EventArgs e)
    {
      // Maschinen-Daten
      SysfplotIni.PutGeraeteNummer(_smallPrinterControl._chapter);
      SysfplotIni.WriteChapterInSysfplotIni(_gpfad, _modul);
      PlotterGer.Flush();

      // Rotation is cleared before FaktorNeuBerechnen recomputes the factor.
      this._bigPrinterOptionControl._rotate = false;
      this._bigPrinterOptionControl.FaktorNeuBerechnen(true);
      UseTreiberDatei.Flush();
      UseTreiberDatei.ReadUseDatei(_gpfad, _ppfad, _modul);
      if (UseTreiberDatei.Stueck)
      {
        _bigPrinterOptionControl._quantity.Enabled = true;
        // A driver that accepts quantities gets the option control's static Anzahl value.
        _bigPrinterOptionControl._quantity.Value = (System.Convert.ToDecimal(BigPrinterOptionControl.Anzahl));
      }
      else
      {
        // Merken
        if (_bigPrinterOptionControl._quantity.Enabled)
        {
          // Keeps the quantity that was in use before the input is locked.
          _anzahl = System.Convert.ToInt32(_bigPrinterOptionControl._quantity.Value);
        }
        _bigPrinterOptionControl._quantity.Value = (System.Convert.ToDecimal(1.0));
        _bigPrinterOptionControl._quantity.Enabled = false;
      }
    }

    /// <summary>
    /// Opens the drawing-data dialog with every input disabled, an empty save list and fresh
    /// settings; its result is not used.
    /// </summary>
    private void _buttonPlandaten_Click(object sender, EventArgs e)
    {
      DataList origSaveList = new DataList();
      origSaveList.Items = new List<Data>();

      Settings settings = new Settings();
      DataDlgConfig cfg = new DataDlgConfig();
      cfg.AllowDialogCancel = true;
      cfg.DisableAllButtonAndInputFields = true;

      DrawingDataDlg dlg = new DrawingDataDlg(cfg, _drawingData, _drawingGrafic,
                                               origSaveList, settings, _workingDir);

      dlg.ShowDialog();
    }

    private void _buttonGlobal_Click(object sender, EventArgs e)
    {
      // Writes the current settings before plan management runs; ReadAgain loads them back
      // afterwards. If plan management returns false, nothing else changes.
      _ykex.Write();
      if (!PlanVerwaltungFuerStapelPlot(1))
      {
        return;
      }
      _ykex.ReadAgain(_applicationData, 0);
      string XxmarKex = _applicationData + "xxmar.kex";
      // OK is enabled and the global concept set only when plan management produced xxmar.kex.
      if (File.Exists(XxmarKex))
      {
        _okButton.Enabled = true;
        _ykex.StapelPlotKonzept = 1;
        _bigPrinterOptionControl.SetPlotGlobalState(_radioButtonStapelPlot.Checked);
      }
      // The mode becomes global even when xxmar.kex is missing. The factor textbox is then
      // disabled.
      _aktion = AUSGABE.PlotGlobal;
      _bigPrinterOptionControl.SetTextBoxVerklFakt(false);
    }

    private void _buttonEinzeln_Click(object sender, EventArgs e)
    {
      _ykex.Write();
      if (!PlanVerwaltungFuerStapelPlot(2))
      {
        return;
      }
      int istapel = 2;
      if (BigPrinterStapelDialog.ShowBigPrinterStapelDialog(ref istapel,
                                    _modul, _ppfad, _gpfad,
                                    _applicationData, _workingDir) == 1)
      {
        string XxmarKex = _applicationData + "xxmar.kex";
        if (File.Exists(XxmarKex))
        {
          _aktion = AUSGABE.PlotEinzeln;
          // Setting DialogResult closes the form without HandleOkButtonClick, so neither
          // _ykex.Write nor the Ok KexFiles call runs here.
          this.DialogResult = DialogResult.OK;
          return;
        }
      }
      // Reached when the stack dialog did not return 1 or no xxmar.kex exists.
      _aktion = AUSGABE.PlotDirekt;
    }

    private void GetPlandatDaten()
    {
      // Fills the drawing data and grafic used for tooltips, sheet size and the plan-data dialog.
      Strakon2.GetDrawingData(ref _drawingData);
      Strakon2.GetDrawingGrafic(ref _drawingGrafic);
    }

    /// <summary>
    /// Packs the options into a 20-int and a 10-double array. Layout: 0 device, 1 SEG, 2 DIA, 3
    /// constant 1, 4-10 margins, 11 list flag, 12 rotation, 13 copies. Mode 1 puts the factor in
    /// vfp[0]; other modes put the factor index in vek[15]. It returns true when plan management
    /// returns a positive value.
    /// </summary>
    private bool PlanVerwaltungFuerStapelPlot(int isteu)
    {
      int x, quelle, ziel, drehen, bewlis, anzCopy, planSEG, planDIA, faktorIndex;
      double faktor;
      int[] rand = new int[7];
      int[] vek = new int[20];
      double[] vfp = new double[10];
      for (x = 0; x < 20; x++)
      {
        vek[x] = 0;
      }
      for (x = 0; x < 10; x++)
      {
        vfp[x] = 0.0;
      }
      // The returned margin array must have at least 7 elements, since the copy loop reads indexes
      // 0-6.
      _bigPrinterOptionControl.GetControlData(out rand, out drehen, out bewlis, out anzCopy,
                                              out faktor, out faktorIndex, out planDIA, out planSEG);
      vek[0] = _smallPrinterControl._chapter;
      vek[1] = planSEG;
      vek[2] = planDIA;
      vek[3] = 1;
      quelle = 0;
      ziel = 4;
      // Copies margin 0 to vek[4] through margin 6 to vek[10].
      while (quelle < 7)
      {
        vek[ziel] = rand[quelle];
        quelle += 1;
        ziel += 1;
      }
      vek[11] = bewlis;
      vek[12] = drehen;
      vek[13] = anzCopy;
      if (isteu == 1)
      {
        vfp[0] = faktor;
      }
      else
      {
        vek[15] = faktorIndex;
      }
      return Strakon.ShowPlanVerwFuerStapelPlot(isteu, vek, vfp) > 0;
    }

    private void _radioButtonAktuellerPlan_CheckedChanged(object sender, System.EventArgs e)
    {
      // Only in global mode: the factor textbox is enabled while the current plan is selected.
      if (_aktion == AUSGABE.PlotGlobal)
      {
        _bigPrinterOptionControl.SetTextBoxVerklFakt(_radioButtonAktuellerPlan.Checked);
      }
    }

    private void _radioButtonStapelPlot_CheckedChanged(object sender, System.EventArgs e)
    {
      // Stack buttons follow the stack radio. OK is disabled while stack is selected, unless a
      // global run has already set the mode.
      _buttonGlobal.Enabled = _buttonEinzeln.Enabled = _radioButtonStapelPlot.Checked;
      if (_aktion != AUSGABE.PlotGlobal)
      {
        _okButton.Enabled = !_radioButtonStapelPlot.Checked;
      }
      _bigPrinterOptionControl.SetPlotGlobalState(_radioButtonStapelPlot.Checked);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BigPrinterDialog));
      this._mainPanel = new System.Windows.Forms.Panel();
      this._groupBoxPlotter = new Fensarex.DialogsBase.Controls.GroupBox();
      this._groupBoxPlotBereich = new Fensarex.DialogsBase.Controls.GroupBox();
      this._buttonGlobal = new Fensarex.DialogsBase.Controls.IconButtonLarge();
      this._buttonEinzeln = new Fensarex.DialogsBase.Controls.IconButtonLarge();
      this._buttonPlandaten = new Fensarex.DialogsBase.Controls.IconButtonLarge();
      this._radioButtonStapelPlot = new Fensarex.DialogsBase.Controls.RadioButton();
      this._radioButtonAktuellerPlan = new Fensarex.DialogsBase.Controls.RadioButton();
      this._bigPrinterOptionControl = new Fensarex.StrakonDialogs.Controls.BigPrinterOptionControl();
      this._smallPrinterControl = new Fensarex.StrakonDialogs.Controls.SmallPrinterControl();
      this._mainPanel.SuspendLayout();
      this._groupBoxPlotter.SuspendLayout();
      this._groupBoxPlotBereich.SuspendLayout();
      this.SuspendLayout();
      // 
      // _mainPanel
      // 
      resources.ApplyResources(this._mainPanel, "_mainPanel");
      this._mainPanel.Controls.Add(this._bigPrinterOptionControl);
      this._mainPanel.Controls.Add(this._groupBoxPlotter);
      this._mainPanel.Controls.Add(this._groupBoxPlotBereich);
      this._mainPanel.Name = "_mainPanel";
      // 
      // _groupBoxPlotter
      // 
      resources.ApplyResources(this._groupBoxPlotter, "_groupBoxPlotter");
      this._groupBoxPlotter.BoxedContainer = false;
      this._groupBoxPlotter.Controls.Add(this._smallPrinterControl);
      this._groupBoxPlotter.Marked = false;
      this._groupBoxPlotter.Name = "_groupBoxPlotter";
      this._groupBoxPlotter.TabStop = false;
      // 
      // _groupBoxPlotBereich
      // 
      resources.ApplyResources(this._groupBoxPlotBereich, "_groupBoxPlotBereich");
      this._groupBoxPlotBereich.BoxedContainer = false;
      this._groupBoxPlotBereich.Controls.Add(this._buttonGlobal);
      this._groupBoxPlotBereich.Controls.Add(this._buttonEinzeln);
      this._groupBoxPlotBereich.Controls.Add(this._buttonPlandaten);
      this._groupBoxPlotBereich.Controls.Add(this._radioButtonStapelPlot);
      this._groupBoxPlotBereich.Controls.Add(this._radioButtonAktuellerPlan);
      this._groupBoxPlotBereich.Marked = false;
      this._groupBoxPlotBereich.Name = "_groupBoxPlotBereich";
      this._groupBoxPlotBereich.TabStop = false;
      // 
      // _buttonGlobal
      // 
      resources.ApplyResources(this._buttonGlobal, "_buttonGlobal");
      this._buttonGlobal.Icon = IconId20X20.StackPlottingGlobal;
      this._buttonGlobal.Marked = false;
      this._buttonGlobal.MaximumSize = new System.Drawing.Size(30, 30);
      this._buttonGlobal.MinimumSize = new System.Drawing.Size(30, 30);
      this._buttonGlobal.Name = "_buttonGlobal";
      this._buttonGlobal.Click += new System.EventHandler(this._buttonGlobal_Click);
      // 
      // _buttonEinzeln
      // 
      resources.ApplyResources(this._buttonEinzeln, "_buttonEinzeln");
      this._buttonEinzeln.Icon = IconId20X20.PlansheetEncodePaper;
      this._buttonEinzeln.Marked = false;
      this._buttonEinzeln.MaximumSize = new System.Drawing.Size(30, 30);
      this._buttonEinzeln.MinimumSize = new System.Drawing.Size(30, 30);
      this._buttonEinzeln.Name = "_buttonEinzeln";
      this._buttonEinzeln.UseVisualStyleBackColor = false;
      this._buttonEinzeln.Click += new System.EventHandler(this._buttonEinzeln_Click);
      // 
      // _buttonPlandaten
      // 
      resources.ApplyResources(this._buttonPlandaten, "_buttonPlandaten");
      this._buttonPlandaten.Icon = IconId20X20.DrawingData;
      this._buttonPlandaten.Marked = false;
      this._buttonPlandaten.MaximumSize = new System.Drawing.Size(30, 30);
      this._buttonPlandaten.MinimumSize = new System.Drawing.Size(30, 30);
      this._buttonPlandaten.Name = "_buttonPlandaten";
      this._buttonPlandaten.Click += new System.EventHandler(this._buttonPlandaten_Click);
      // 
      // _radioButtonStapelPlot
      // 
      resources.ApplyResources(this._radioButtonStapelPlot, "_radioButtonStapelPlot");
      this._radioButtonStapelPlot.Name = "_radioButtonStapelPlot";
      this._radioButtonStapelPlot.TabStop = true;
      this._radioButtonStapelPlot.UseVisualStyleBackColor = true;
      this._radioButtonStapelPlot.CheckedChanged += new System.EventHandler(this._radioButtonStapelPlot_CheckedChanged);
      // 
      // _radioButtonAktuellerPlan
      // 
      resources.ApplyResources(this._radioButtonAktuellerPlan, "_radioButtonAktuellerPlan");
      this._radioButtonAktuellerPlan.Name = "_radioButtonAktuellerPlan";
      this._radioButtonAktuellerPlan.TabStop = true;
      this._radioButtonAktuellerPlan.UseVisualStyleBackColor = true;
      this._radioButtonAktuellerPlan.CheckedChanged += new System.EventHandler(this._radioButtonAktuellerPlan_CheckedChanged);
      // 
      // _bigPrinterOptionControl
      // 
      resources.ApplyResources(this._bigPrinterOptionControl, "_bigPrinterOptionControl");
      this._bigPrinterOptionControl.Name = "_bigPrinterOptionControl";
      // 
      // _smallPrinterControl
      // 
      resources.ApplyResources(this._smallPrinterControl, "_smallPrinterControl");
      this._smallPrinterControl.Name = "_smallPrinterControl";
      // 
      // BigPrinterDialog
      // 
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this._mainPanel);
      this.DoActivation = false;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "BigPrinterDialog";
      this.Controls.SetChildIndex(this._mainPanel, 0);
      this._mainPanel.ResumeLayout(false);
      this._groupBoxPlotter.ResumeLayout(false);
      this._groupBoxPlotBereich.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
