/*
 * Backs the large-format print options panel: border and label checkboxes, a paper-format combo
 * with a scale-factor box, rotation, copy count, and layer and segment plot choices.
 * FillOptionControl loads caller settings and the shared StackPrintSettingsYY object, and
 * FillBlattCombo reads the paper-format table. GetControlData hands the settings back in the same
 * integer layout. The scale factor comes from fc_fkt, which fits the drawing size, less the
 * margins from rand_test, onto the paper size taken from the Windows device, the driver file or
 * the chosen format. The _events flag stops handlers from running while code changes controls, and
 * KexFiles backs up and restores the yymar file around an editing session.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.StrakonUtil;
using Fensarex.StrakonUtil.Settings;

namespace Fensarex.StrakonDialogs.Controls
{
    public class BigPrinterOptionControl : Fensarex.DialogsBase.Controls.UserControl
    {
        /// <summary>
        /// Settings file name that KexFiles appends to the application-data path when making,
        /// committing or restoring the ".Backup" copy.
        /// </summary>
        public const string YYMAR = "yymar.kex";
        public const string XXMAR = "xxmar.kex";
        /// <summary>
        /// Paper-format table file name, appended directly to _applicationData with no separator,
        /// so that path must already end in a directory separator.
        /// </summary>
        private const string INIdinFormate = "BlattFormate.dat";
        /// <summary>
        /// Format used for every factor written to the text box and to _faktor, so that string
        /// comparisons between the two match, e.g. 0.42053 becomes "0.4205".
        /// </summary>
        private const string FKT_Format = "0.0000";

        //enums for clearity
        // use control indexes topgether with something in the relative UnitInfo (kex file)
        public enum Choice
        {
            /// <summary>
            /// Apart from Cancel, the values equal the combo indexes of _layerMode and
            /// _segmentsMode. Cancel (-1) is not a valid index and means the selection dialog was
            /// dismissed.
            /// </summary>
            Cancel = -1,
            FromDrawing = 0,
            All = 1,
            Selection = 2
        }
        public enum Backup
        {
            /// <summary>
            /// Tells KexFiles which step of the yymar backup cycle to perform.
            /// </summary>
            Create = 0,
            Ok = 1,
            Cancel = 2
        }

        /// <summary>
        /// Module number passed to the device, driver and ini lookups with _geraetePfad.
        /// </summary>
        private int _modul;
        /// <summary>
        /// Drawing number from FillOptionControl; 0 is the editor case, which picks rotation from
        /// the paper orientation and computes the factor through the device instead of a named
        /// driver.
        /// </summary>
        private int _drawingNumber;
        private bool _drawBorderText;
        private bool _drawBorder;
        private string _treiberPfad;
        private string _geraetePfad;
        private string _applicationData;
        /// <summary>
        /// Shared settings object; segment and layer Plot flags, the format index and the driver
        /// name are read and written directly on it.
        /// </summary>
        private StackPrintSettingsYY _ykex;
        /// <summary>
        /// Product-info mode from irand[6]: -2 hides the two radio buttons, -1 disables them, and 0
        /// or more lets them choose the product-info margin.
        /// </summary>
        private int _irandWerbung;
        /// <summary>
        /// False while code is changing controls, so the change handlers skip their work and do not
        /// recompute the factor in a loop; each writer restores the previous value when done.
        /// </summary>
        private bool _events;
        /// <summary>
        /// True when the device reports a Windows printer paper size; rotation is then forced off
        /// and disabled.
        /// </summary>
        private bool _windev;
        /// <summary>
        /// Rotation used by fc_fkt on the device route; set on init for device type 1 and copied
        /// from the rotate checkbox when the user toggles it.
        /// </summary>
        public bool _rotate;
        /// <summary>
        /// Last format index chosen by the user, reselected when SetTextBoxVerklFakt rebuilds the
        /// combo.
        /// </summary>
        private int _indx;
        /// <summary>
        /// Layer and segment combo indexes saved when stack mode starts, restored when it ends.
        /// </summary>
        private int _indexLayerMode;
        private int _indexSegmentMode;
        private int[] _layerPlot;
        private int[] _segmentPlot;
        /// <summary>
        /// Set once the first stack-mode call of SetPlotGlobalState has saved the plot arrays and
        /// combo indexes; only Reset clears it again.
        /// </summary>
        private bool _plotStored;

        private System.ComponentModel.IContainer components;
        private Fensarex.DialogsBase.Controls.GroupBox groupBox1;
        private Fensarex.DialogsBase.Controls.Label label1;
        private Fensarex.DialogsBase.Controls.Label label2;
        private Fensarex.DialogsBase.Controls.Label label4;
        private Fensarex.DialogsBase.Controls.Label label3;
        private Fensarex.DialogsBase.Controls.Label _productInfo;
        private Fensarex.DialogsBase.Controls.Label _labelBorderText;
        private Fensarex.DialogsBase.Controls.Label _border;
        private Fensarex.DialogsBase.Controls.CheckBox _reinfList;
        private Fensarex.DialogsBase.Controls.CheckBox _rotateDrawing;
        private Fensarex.DialogsBase.Controls.Button _chooseSegments;
        private Fensarex.DialogsBase.Controls.ComboBox _reductionRatio;
        private Fensarex.DialogsBase.Controls.CheckBox _outer;
        private Fensarex.DialogsBase.Controls.CheckBox _inner;
        private Fensarex.DialogsBase.Controls.CheckBox _userName;
        private Fensarex.DialogsBase.Controls.CheckBox _time;
        private Fensarex.DialogsBase.Controls.CheckBox _drawingDate;
        private Fensarex.DialogsBase.Controls.CheckBox _drawingName;
        private Fensarex.DialogsBase.Controls.RadioButton _leftVertical;
        private Fensarex.DialogsBase.Controls.RadioButton _rightHorizontal;
        private Fensarex.DialogsBase.Controls.ComboBox _segmentsMode;
        private Fensarex.DialogsBase.Controls.ComboBox _layerMode;
        public Fensarex.DialogsBase.Controls.Button _chooseLayer;
        public System.Windows.Forms.NumericUpDown _quantity;
        private Fensarex.DialogsBase.Controls.TextBox _reductionRatioInput;

        /// <summary>
        /// Parallel lists filled by FillBlattCombo, one entry per combo item: index 0 is the
        /// automatic entry and the last is the manual entry.
        /// </summary>
        private List<string> _formatName = new List<string>();
        private List<double> _papersizeWidth = new List<double>();
        private List<double> _papersizeHeight = new List<double>();
        private List<string> _paperOrientation = new List<string>();
        private Choice _segmentsSelection = Choice.Cancel;
        private Choice _layerSelection = Choice.Cancel;
        /// <summary>
        /// Drawing size (Breite and Hoehe) used by fc_fkt and by the orientation rule for rotation.
        /// </summary>
        private Blatt _dimensions = new Blatt();
        /// <summary>
        /// Last factor text accepted or computed; starts as a blank string so it never equals a
        /// formatted number.
        /// </summary>
        private string _faktor = " ";
        /// <summary>
        /// Combo index of the manual entry, equal to the number of formats read from the file; -1
        /// until FillBlattCombo runs.
        /// </summary>
        private int _manuell = -1;
        /// <summary>
        /// Device type from the driver file; 1 swaps the paper dimensions and turns off the
        /// orientation-based rotation rule in FillOptionControl.
        /// </summary>
        private int _devtype = 2;

        /// <summary>
        /// Copy count shared by every instance, exposed through the static Anzahl property.
        /// </summary>
        private static int _count = 1;

        public BigPrinterOptionControl()
        {
            InitializeComponent();

            // Both choose buttons get hover tooltips; ShowAlways keeps them visible when the form
            // is inactive.
            ToolTip toolTip1 = new ToolTip();       //create form for tool tip
            toolTip1.ShowAlways = true;             //show mouse hover text always

            toolTip1.SetToolTip(_chooseLayer, BigPrinterOptionControlStrings.ToolTipLayer);         //set tooltips
            toolTip1.SetToolTip(_chooseSegments, BigPrinterOptionControlStrings.ToolTipSegments);

        }

        public void Reset()
        {
            // The next stack-mode call of SetPlotGlobalState will save the current plot arrays and
            // combo indexes again.
            _plotStored = false;
        }

        // set combos in case multiple pictures shall be plotted
        public void SetPlotGlobalState(bool stapel)
        {
            // Switches the layer and segment combos between stack printing (stapel true) and
            // single printing. Stack mode offers only "from drawing" and "all" and disables both
            // choose buttons; single mode restores all three entries and the saved state.
            int index;
            object[] layerModeItems = null;
            object[] segmentModeItems = null;

            index = this._layerMode.SelectedIndex;

            //stack printing, determine plot layers and segments for stack
            if (stapel)
            {
                // Only the first stack-mode call since Reset saves the layer flags and combo
                // index, so later calls do not overwrite them with stack values.
                if (_plotStored == false)
                {
                    _layerPlot = new int[_ykex.AnzEbenen + 1];
                    _layerPlot = _ykex.DiaPlot;
                    _indexLayerMode = this._layerMode.SelectedIndex;
                }

                // A combo showing Selection (2) has no counterpart in the two-entry stack list, so
                // the mode is read from the plot ini for this device and module instead.
                if (index == 2)
                {
                    index = SysfplotIni.GetPlanDIAplotten(_geraetePfad, _modul);
                }

                layerModeItems = new Object[] { BigPrinterOptionControlStrings.LayerFromDrawing, BigPrinterOptionControlStrings.AllLayer };
                _layerSelection = (BigPrinterOptionControl.Choice)index;
            }
            else
            {
                // Leaving stack mode puts the saved layer flags back before restoring the saved
                // combo index.
                if (_plotStored) _ykex.DiaPlot = _layerPlot;

                index = _indexLayerMode;
                _layerSelection = (BigPrinterOptionControl.Choice)_indexLayerMode;

                layerModeItems = new Object[] { BigPrinterOptionControlStrings.LayerFromDrawing, BigPrinterOptionControlStrings.AllLayer, BigPrinterOptionControlStrings.LayerSelection };
            }

            this._chooseLayer.Enabled = !stapel;

            // Rebuilding the item list clears the selection, so the index is set again afterwards;
            // this can raise the TextChanged handler, which applies the mode to the plot flags.
            this._layerMode.Items.Clear();
            this._layerMode.Items.AddRange(layerModeItems);
            this._layerMode.SelectedIndex = index;

            index = this._segmentsMode.SelectedIndex;

            //stack printing, determine plot layers and segments for stack
            if (stapel)
            {
                // The stored flag is set only here, after the layer block has already checked it,
                // so both blocks act on the same flag value within one call.
                if (_plotStored == false)
                {
                    _segmentPlot = new int[_ykex.AnzSegmente];
                    _segmentPlot = _ykex.SegPlot;
                    _plotStored = true;
                    _indexSegmentMode = this._segmentsMode.SelectedIndex;
                }

                if (index == 2)
                {
                    index = SysfplotIni.GetPlanSEGplotten(_geraetePfad, _modul);
                }

                segmentModeItems = new Object[] { BigPrinterOptionControlStrings.SegmentsFromDrawing, BigPrinterOptionControlStrings.AllSegments };
                _segmentsSelection = (BigPrinterOptionControl.Choice)index;
            }
            else
            {
                if (_plotStored) _ykex.SegPlot = _segmentPlot;

                index = _indexSegmentMode;
                _segmentsSelection = (BigPrinterOptionControl.Choice)_indexSegmentMode;

                segmentModeItems = new Object[] { BigPrinterOptionControlStrings.SegmentsFromDrawing, BigPrinterOptionControlStrings.AllSegments, BigPrinterOptionControlStrings.SegmentSelection };
            }

            this._chooseSegments.Enabled = !stapel;

            this._segmentsMode.Items.Clear();
            this._segmentsMode.Items.AddRange(segmentModeItems);
            this._segmentsMode.SelectedIndex = index;
        }

        public void SetTextBoxVerklFakt(bool state)
        {

            state = true; // new behaviour

            // Refills the format combo from the cached names, including the manual entry, and
            // reselects the index the user last chose.
            _reductionRatioInput.Enabled = state;

            int blatt;

            if (state)
            {
                _reductionRatio.Items.Clear();
                for (blatt = 0; blatt < _formatName.Count; blatt++)
                {
                    _reductionRatio.Items.Add(_formatName[blatt]);
                }

                _reductionRatio.SelectedIndex = _indx;
            }
            else
            {
                int lastBlatt = _reductionRatio.Items.Count - 1;

                _reductionRatio.Items.RemoveAt(lastBlatt);
            }
        }

        private void _labelRandZeile_Click(object sender, EventArgs e)
        {
            // The flag toggles regardless of the current checkbox states; since it starts false,
            // the first label click checks all four text options and the second clears them.
            _drawBorderText = !_drawBorderText;

            _drawingName.Checked = _drawingDate.Checked = _time.Checked = _userName.Checked = _drawBorderText;
        }

        private void _labelUmrandung_Click(object sender, EventArgs e)
        {
            // Same toggle scheme for the outer and inner border boxes; the first click checks
            // both.
            _drawBorder = !_drawBorder;

            _inner.Checked = _outer.Checked = _drawBorder;
        }

        private void _labelProduktInfo_Click(object sender, EventArgs e)
        {
            // Clicking the label swaps the two product-info radio buttons.
            bool rightChecked = _rightHorizontal.Checked;
            _leftVertical.Checked = rightChecked;
            _rightHorizontal.Checked = !rightChecked;
        }

        // hier werden die Einstellungen aus dem kex file beruecksichtigt
        public void FillOptionControl(int plannr, int[] irand, int idrehen, int ibewlis, int n_mal, double fc, int index_segment, int index_ebenen, string ppfad, string gpfad, string appdata, int modul, Blatt abmessungen, StackPrintSettingsYY ykex)
        {
            // Stores the paths, drawing, module, size and settings object that the factor
            // calculation needs later; _events stays false until the end so the control changes
            // below do not trigger recomputation.
            _treiberPfad = ppfad;
            _geraetePfad = gpfad;
            _applicationData = appdata;
            _drawingNumber = plannr;
            _modul = modul;
            _ykex = ykex;
            _dimensions = abmessungen;
            _events = false;
            _windev = false;

            // A copy count of 0 or less becomes 1, the NumericUpDown minimum; the static _count is
            // updated together with the control.
            if (n_mal > 0) _quantity.Value = _count = n_mal;
            else _quantity.Value = _count = 1;

            // check for special wurschtel for segments
            if (index_segment > 1 || index_segment < 0) _segmentsSelection = Choice.All;
            else _segmentsSelection = (Choice)index_segment;

            // Sets the combo and the saved stack-mode index, then applies the mode to the segment
            // Plot flags directly, because TextChanged work must not depend on _events here.
            _segmentsMode.SelectedIndex = _indexSegmentMode = (int)_segmentsSelection;
            SetSegmentPlotBySelection(_segmentsSelection);

            // check for special wurschtel for layers
            if (index_ebenen > 1 || index_ebenen < 0) _layerSelection = Choice.All;
            else _layerSelection = (Choice)index_ebenen;

            _layerMode.SelectedIndex = _indexLayerMode = (int)_layerSelection;
            SetLayerPlotBySelection(_layerSelection);

            // irand needs at least seven entries: outer border, inner border, drawing name,
            // drawing date, time, user name and product-info mode, matching the layout
            // GetControlData returns.
            _outer.Checked = ((irand[0] == 1) ? true : false);
            _inner.Checked = ((irand[1] == 1) ? true : false);
            _drawingName.Checked = ((irand[2] == 1) ? true : false);
            _drawingDate.Checked = ((irand[3] == 1) ? true : false);
            _time.Checked = ((irand[4] == 1) ? true : false);
            _userName.Checked = ((irand[5] == 1) ? true : false);
            _irandWerbung = irand[6];

            if (_irandWerbung == -2)          //Hier darf nichts umgebaut werden
            {
                _leftVertical.Visible = false;
                _rightHorizontal.Visible = false;
                _productInfo.Visible = false;
            }
            else if (_irandWerbung == -1)     //Hier umbauen erlaubt
            {
                _leftVertical.Enabled = false;
                _rightHorizontal.Enabled = false;
                _productInfo.Enabled = false;
            }
            else                            //Hier sind die Umbauten bindent
            {
                // For modes 0 or more, 1 selects the left-vertical button and 0 the
                // right-horizontal one.
                _leftVertical.Checked = (irand[6] == 1) ? true : false;
                _rightHorizontal.Checked = (irand[6] == 0) ? true : false;
            }

            // Fills the format combo and, for a preset format, computes the factor, which also
            // sets _windev and _devtype for the rotation logic below.
            FillBlattCombo(fc, _ykex.IndexBlattFormat);
            _reinfList.Checked = ((ibewlis == 1) ? true : false);

            if (plannr == 0)  //Druckeinstellung bei Aufruf aus dem Editor
            {
                // Editor rotation rule: a drawing taller than wide is rotated onto landscape ("L")
                // paper, a wider or square drawing onto portrait ("P") paper; any other
                // orientation letter leaves it unrotated.
                if (_windev == true)
                {
                    _rotateDrawing.Checked = false;
                }
                else
                {
                    if (_devtype != 1)
                    {
                        if (_dimensions.Hoehe > _dimensions.Breite)
                        {
                            _rotateDrawing.Checked = (_paperOrientation[_reductionRatio.SelectedIndex].ToUpper() == "L") ? true : false;
                        }
                        else
                        {
                            _rotateDrawing.Checked = (_paperOrientation[_reductionRatio.SelectedIndex].ToUpper() == "P") ? true : false;
                        }
                    }
                }
            }
            else if (_devtype != 1)
            {
                // Outside the editor, the caller's rotate flag is used unless the device type is
                // 1.
                _rotateDrawing.Checked = (idrehen == 1) ? true : false; ;
            }
            _events = true;
        }

        private void FillBlattCombo(double fc, int blattFormat)
        {
            // When the table file is missing, a default DIN table is written first with ten
            // entries; each entry is "name,width,height,orientation" and the first is the
            // automatic entry with size 0,0.
            SysFile datei = null;
            _formatName.Clear();
            _papersizeWidth.Clear();
            _papersizeHeight.Clear();
            _paperOrientation.Clear();

            _reductionRatio.Items.Clear();

            if (!File.Exists(_applicationData + INIdinFormate))
            {
                string bezeichner;
                bezeichner = "DIN";
                datei = new SysFile();
                datei.SetValue("", "aktuell", bezeichner);
                datei.SetValue(bezeichner, "Version", "1");
                datei.SetValue(bezeichner, "Anzahl", "10");
                datei.SetValue(bezeichner, "Wert1", BigPrinterOptionControlStrings.Standard);          //Breite=0, Hoehe=0 => Fcauto=Neu
                datei.SetValue(bezeichner, "Wert2", BigPrinterOptionControlStrings.DINA0q);
                datei.SetValue(bezeichner, "Wert3", BigPrinterOptionControlStrings.DINA1q);
                datei.SetValue(bezeichner, "Wert4", BigPrinterOptionControlStrings.DINA1h);
                datei.SetValue(bezeichner, "Wert5", BigPrinterOptionControlStrings.DINA2q);
                datei.SetValue(bezeichner, "Wert6", BigPrinterOptionControlStrings.DINA2h);
                datei.SetValue(bezeichner, "Wert7", BigPrinterOptionControlStrings.DINA3q);
                datei.SetValue(bezeichner, "Wert8", BigPrinterOptionControlStrings.DINA3h);
                datei.SetValue(bezeichner, "Wert9", BigPrinterOptionControlStrings.DINA4q);
                datei.SetValue(bezeichner, "Wert10", BigPrinterOptionControlStrings.DINA4h);
                datei.SetValue(bezeichner, "Doku1", "Anzeigename,Blattbreite horizontal X [mm], Blatthöhe vertikal Y [mm],Orientation:L=Landscape/P=Portrait");
                datei.SetValue(bezeichner, "Doku2", "Wert1 ist immer für die automatische Berechnung (=Standard) reserviert, deshalb sind die Werte 0,0");
                datei.Write(_applicationData + INIdinFormate);
            }

            // The section named by "aktuell" supplies the entry count "Anzahl" and the entries
            // Wert1..WertN. A missing value or an entry with fewer than four comma parts throws
            // here.
            datei = new SysFile(_applicationData + INIdinFormate);
            string format = datei.GetValue("", "aktuell");
            int anz = Convert.ToInt32(datei.GetValue(format, "Anzahl"));
            int version = Convert.ToInt32(datei.GetValue(format, "Version"));

            for (int i = 1; i <= anz; i++)
            {
                string[] wert = datei.GetValue(format, String.Format("Wert{0}", i)).Split(',');

                _reductionRatio.Items.Add(wert[0]);
                _formatName.Add(wert[0]);
                _papersizeWidth.Add(Convert.ToDouble(wert[1]));
                _papersizeHeight.Add(Convert.ToDouble(wert[2]));
                _paperOrientation.Add(wert[3]);
            }
            // The manual entry goes after the file entries, so with the default table indexes 0-9
            // are formats and 10 is manual.
            _manuell = anz;

            _reductionRatio.Items.Add(BigPrinterOptionControlStrings.Manual);
            _formatName.Add(BigPrinterOptionControlStrings.Manual);
            _papersizeWidth.Add(0);
            _papersizeHeight.Add(0);
            _paperOrientation.Add("L");


            // A stored preset index selects that format and computes its factor; a negative index
            // or the manual index shows the caller's factor fc instead.
            if (blattFormat >= 0 && blattFormat != _manuell)
            {
                _reductionRatio.SelectedIndex = blattFormat;
                FaktorNeuBerechnen(true);
            }
            else
            {
                _reductionRatio.SelectedIndex = _manuell;
                _rotateDrawing.Enabled = true;
                _reductionRatioInput.Text = fc.ToString(FKT_Format);
            }

            // Remembers the displayed factor so later edits can be compared with it.
            _faktor = _reductionRatioInput.Text;
        }

        private void _comboBoxVerklFakt_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_events)
            {
                // Events are turned off so the rotation checkbox change below does not start its
                // own recalculation.
                _events = false;
                if (_windev == true)
                {
                    _rotateDrawing.Checked = false;
                    _rotateDrawing.Enabled = false;
                }
                else
                {
                    int index = _reductionRatio.SelectedIndex;

                    // Same orientation rule as the editor case in FillOptionControl, using the new
                    // entry's orientation letter; the rotate checkbox stays enabled only for the
                    // automatic entry (index 0).
                    if (_dimensions.Hoehe > _dimensions.Breite)
                    {
                        _rotateDrawing.Checked = (_paperOrientation[index].ToUpper() == "L") ? true : false;
                    }
                    else
                    {
                        _rotateDrawing.Checked = (_paperOrientation[index].ToUpper() == "P") ? true : false;
                    }
                    _rotateDrawing.Enabled = (index == 0) ? true : false;
                }
                _indx = _reductionRatio.SelectedIndex;
                // Events are turned back on before recomputing; FaktorNeuBerechnen turns them off
                // again while it writes the text box.
                _events = true;
                FaktorNeuBerechnen(false);
            }
        }

        public int indexVerklFakt()
        {
            return _indx;
        }

        private void CheckFactorValue(ref double maxWidth, ref double maxHeight)
        {
            // Only preset formats (index above 0 and not manual) replace the device paper size,
            // with the table value divided by 10; the automatic and manual entries keep the size
            // from the device or driver.
            int formatIndex = _reductionRatio.SelectedIndex;
            if (formatIndex > 0 && formatIndex != _manuell)
            {
                maxWidth = _papersizeWidth[formatIndex] / 10;
                maxHeight = _papersizeHeight[formatIndex] / 10;
            }
        }

        private double FaktorWertBerechnen(bool init)
        {
            // Device route for the factor: the Windows device size is tried first, otherwise the
            // driver file's paper size is used. A preset format then overrides the size before
            // fc_fkt runs.
            double maxWidth, maxHeight;
            Blatt planAbmessung = _dimensions;

            _windev = PlotterGer.GetWindowsDevicePapierAbmessungen(_geraetePfad, _modul, out maxWidth, out maxHeight);

            if (_windev == true)
            {
                _rotateDrawing.Checked = false;
                _rotateDrawing.Enabled = false;
            }
            else
            {
                if (_rotateDrawing.Enabled == false)
                {
                    _rotateDrawing.Enabled = true;
                }

                UseTreiberDatei.GetPapierGroesse(_geraetePfad, _modul, _treiberPfad, out maxWidth, out maxHeight);
                _devtype = UseTreiberDatei.DevType;

                // Device type 1 reports its dimensions swapped; on init, rotation is set to
                // whichever orientation gives the larger factor.
                if (_devtype == 1)
                {
                    Swap(ref maxWidth, ref maxHeight);
                    if (init)
                    {
                        double fc1 = fc_fkt(planAbmessung, maxWidth, maxHeight, false);
                        double fc2 = fc_fkt(planAbmessung, maxWidth, maxHeight, true);
                        _rotate = (fc2 > fc1) ? true : false;
                    }
                }
            }

            CheckFactorValue(ref maxWidth, ref maxHeight);

            return fc_fkt(planAbmessung, maxWidth, maxHeight, _rotate);
        }
        public void FaktorNeuBerechnen(bool init)
        {
            // The editor case or a settings object with an empty driver name uses the device
            // route; otherwise the named driver is used. On the device route a manual selection
            // keeps the user's typed factor.
            if (_drawingNumber == 0 || _ykex.UseTreiber.Length == 0)
            {
                if (_reductionRatio.SelectedIndex != _manuell)
                {
                    // Events are off while the text box and rotate checkbox are written, so the
                    // rotate handler does not recurse into this method.
                    bool tmpev = _events;
                    _events = false;
                    _reductionRatioInput.Text = (_faktor = FaktorWertBerechnen(init).ToString(FKT_Format));
                    _rotateDrawing.Checked = _rotate;
                    _events = tmpev;
                }
            }
            else
            {
                FaktorNeuBerechnen(false, _ykex.UseTreiber);
            }
        }

        public double fc()
        {
            // A preset format is reported as its negated combo index, e.g. index 3 returns -3; the
            // automatic and manual entries return the typed factor.
            if (_reductionRatio.SelectedIndex > 0 && _reductionRatio.SelectedIndex != _manuell)  //benutzerdefiniertes Format; 0=automatische Berechnung
            {
                return -_reductionRatio.SelectedIndex;
            }
            return Convert.ToDouble(_reductionRatioInput.Text);
        }

        /// <summary>
        /// Driver route: paper size from the named driver, overridden by a preset format, with
        /// rotation taken from the checkbox rather than _rotate.
        /// </summary>
        private double FaktorWertBerechnen(bool init, string treiber)
        {
            double width, height;
            UseTreiberDatei.GetPapierGroesse(_geraetePfad, treiber, _treiberPfad, out width, out height);
            CheckFactorValue(ref width, ref height);
            return fc_fkt(_dimensions, width, height, _rotateDrawing.Checked);
        }
        public void FaktorNeuBerechnen(bool init, string treiber)
        {
            bool tmpev = _events;
            _events = false;
            _reductionRatioInput.Text = FaktorWertBerechnen(init, treiber).ToString(FKT_Format);
            _events = tmpev;
        }

        private void _reductionRatioInput_Validating(object sender, CancelEventArgs e)
        {
            double fc;
            bool tmpev = _events;
            _events = false;
            // The automatic factor is computed first as the upper limit for a typed value; it
            // never exceeds 1 because fc_fkt caps it.
            double fc_auto = FaktorWertBerechnen(false);

            try
            {
                fc = Convert.ToDouble(_reductionRatioInput.Text);

                // Values that format to the stored text count as unchanged and are accepted
                // without any message.
                if (fc.ToString(FKT_Format) == _faktor)       // Benutzer ohne Aenderung verlassen
                {
                    _events = tmpev;
                    return;
                }
                // Checks run in order: above 1 is an error, then above the automatic limit asks
                // the user, then zero or negative is an error, otherwise the value becomes a
                // manual factor. For example, with a limit of 0.4205, typing 0.5 triggers the
                // prompt and 0.25 is taken as manual.
                if (fc > 1)
                {
                    MyNotifyDialog(BigPrinterOptionControlStrings.Error, BigPrinterOptionControlStrings.FactorOverflow, NotifyButtonSet.Ok);
                    fc = fc_auto;
                    // The selection switches back to automatic while events are off, so the
                    // index-changed handler does not run and the rotate checkbox is reset here
                    // instead.
                    _reductionRatio.SelectedIndex = _ykex.IndexBlattFormat = 0;
                    _reductionRatio.Text = _formatName[0];
                    _rotateDrawing.Checked = _rotate;
                    e.Cancel = true;
                }
                else if (fc > fc_auto)
                {
                    // Ok replaces the value with the automatic factor; Cancel keeps the oversize
                    // value as a manual factor with format index -1.
                    if (MyNotifyDialog(BigPrinterOptionControlStrings.Message, BigPrinterOptionControlStrings.FactorOversize, NotifyButtonSet.OkCancel) == NotifyDialogResult.Ok)
                    {
                        fc = fc_auto;
                        _reductionRatio.SelectedIndex = _ykex.IndexBlattFormat = 0;
                        _reductionRatio.Text = _formatName[0];
                    }
                    else
                    {
                        _reductionRatio.SelectedIndex = _manuell;
                        _ykex.IndexBlattFormat = -1;
                        _rotateDrawing.Enabled = !_windev;
                    }
                    e.Cancel = true;
                }
                else if (fc <= 0)
                {
                    MyNotifyDialog(BigPrinterOptionControlStrings.Error, BigPrinterOptionControlStrings.FactorZero, NotifyButtonSet.Ok);
                    fc = fc_auto;
                    _reductionRatio.SelectedIndex = _ykex.IndexBlattFormat = 0;
                    _reductionRatio.Text = _formatName[0];
                    _rotateDrawing.Checked = _rotate;
                    e.Cancel = true;
                }
                else
                {
                    _reductionRatio.SelectedIndex = _manuell;
                    _ykex.IndexBlattFormat = -1;
                    _rotateDrawing.Enabled = !_windev;
                    e.Cancel = true;
                }
                // Every branch that gets here writes the resulting factor back in four-decimal
                // form and stores it as the new comparison text.
                _faktor = _reductionRatioInput.Text = fc.ToString(FKT_Format);
            }
            catch
            {
                // Text that is not a number is replaced by a freshly computed factor.
                FaktorNeuBerechnen(false);
                e.Cancel = true;
            }
            _events = tmpev;
        }

        private NotifyDialogResult MyNotifyDialog(string caption, string message, NotifyButtonSet button)
        {
            NotifyDialogResult dialogResult = NotifyDialogResult.Ok;
            // Messages containing newlines are split and passed as separate lines to the array
            // overload.
            if (message.Contains("\n"))
            {
                string[] nachrichten;
                nachrichten = message.Split('\n');
                dialogResult = NotifyDialog.ShowMessage(caption, nachrichten, button);
            }
            else
            {
                dialogResult = NotifyDialog.ShowMessage(caption, message, button);
            }
            return dialogResult;
        }

        private void _reductionRatioInput_TextChanged(object sender, EventArgs e)
        {
        }

        private void _reductionRatioInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows digits, backspace, the current culture's decimal separator and control
            // characters 1 and 3; every other character, including a minus sign, shows a message
            // and is swallowed.
            System.Globalization.NumberFormatInfo objNFI = (System.Globalization.NumberFormatInfo)System.Globalization.NumberFormatInfo.CurrentInfo.Clone();
            if (e.KeyChar.ToString() == objNFI.NumberDecimalSeparator)
                return;
            if (e.KeyChar == Convert.ToChar(1))
                return;
            if (e.KeyChar == Convert.ToChar(3))
                return;
            // A paste is checked as a whole: a clipboard number within (0, 1] goes through, and a
            // number outside that range is blocked with a message.
            if (e.KeyChar == Convert.ToChar(22))          //Strg-V
            {
                string cbBar = System.Windows.Forms.Clipboard.GetText();
                try
                {
                    double val = Convert.ToDouble(cbBar);
                    if (val <= 0)
                    {
                        MyNotifyDialog(BigPrinterOptionControlStrings.Message, BigPrinterOptionControlStrings.FactorZero, NotifyButtonSet.Ok);
                        e.Handled = true;
                    }
                    else if (val > 1)
                    {
                        MyNotifyDialog(BigPrinterOptionControlStrings.Message, BigPrinterOptionControlStrings.FactorOverflow, NotifyButtonSet.Ok);
                        e.Handled = true;
                    }
                    return;
                }
                catch
                {
                    // no number in the clipboard: checked like a typed character
                }
            }
            // Clipboard text that is not a number reaches this check with the paste key itself,
            // which is rejected as an invalid character.
            if ("1234567890".IndexOf(e.KeyChar.ToString()) < 0 && e.KeyChar != 8)
            {
                MyNotifyDialog(BigPrinterOptionControlStrings.Message, BigPrinterOptionControlStrings.InvalidCharacter, NotifyButtonSet.Ok);
                e.Handled = true;
            }
        }

        private void _reductionRatioInput_Leave(object sender, EventArgs e)
        {
            // Leave runs before Validating in WinForms, so a changed text switches the combo to
            // manual before Validating compares the value. Any exit with events enabled resets the
            // stored format index to -1.
            if (_events)
            {
                _events = false;
                if (_faktor != _reductionRatioInput.Text)
                {
                    _reductionRatio.SelectedIndex = _manuell;
                }
                _rotateDrawing.Enabled = !_windev;
                _ykex.IndexBlattFormat = -1;
                _events = true;
            }
        }


        /*adjust in case new borders are introoduced*/
        private BlattRandAbzug rand_test()
        {
            // Margins subtracted from the drawing before fitting. With the outer border enabled
            // and checked all four are 0. Otherwise top, bottom and right start at 0.5 and left at
            // 2.0, the product info takes 0.5 from left or bottom, and any text option takes 0.5
            // from the right. For example, left-vertical product info plus a drawing name gives
            // left 1.5, top 0.5, right 0, bottom 0.5.
            BlattRandAbzug result = new BlattRandAbzug();
            result.links = result.oben = result.rechts = result.unten = 0;

            if (_outer.Enabled && _outer.Checked) return result;

            result.oben = result.unten = result.rechts = 0.5;
            result.links = 2.0;

            if (_irandWerbung >= 0)
            {
                if (_leftVertical.Checked)
                    result.links -= 0.5;
                else
                    result.unten -= 0.5;
            }

            //fix factor to avoid this request
            //box in line drawing
            if (_drawingDate.Checked || _time.Checked || _drawingName.Checked || _userName.Checked)
                result.rechts -= 0.5;

            return result;
        }

        private double fc_fkt(Blatt plan, double papier_breite, double papier_hoehe, bool drehen)
        {
            // Factor = min(paper width / net drawing width, paper height / net drawing height, 1),
            // with the net sizes swapped when rotating. For example, a net drawing of 200 x 100 on
            // paper of 84.1 x 59.4 gives min(0.4205, 0.594, 1) = 0.4205; the result is never above
            // 1.
            double zb1, zb2;
            BlattRandAbzug rand = rand_test();
            double planbreite = plan.Breite - rand.links - rand.rechts;
            double planhoehe = plan.Hoehe - rand.oben - rand.unten;

            if (drehen) Swap(ref planbreite, ref planhoehe);

            zb1 = papier_breite / planbreite;
            zb2 = papier_hoehe / planhoehe;
            zb1 = Math.Min(zb1, zb2);
            zb1 = Math.Min(1, zb1);

            return zb1;
        }

        // swap 2 objects of generic type
        private static void Swap<T>(ref T a, ref T b)
        {
            // Used to swap the paper dimensions for device type 1 and the drawing dimensions when
            // rotating.
            T x = a;
            a = b;
            b = x;
        }

        private void _checkBoxRotate_CheckedChanged(object sender, EventArgs e)
        {
            if (_events)
            {
                // Toggling rotation puts the automatic entry back into the combo text and the
                // stored format index before recomputing.
                if (_reductionRatio.SelectedIndex == 0)  //Automatic
                {
                    _reductionRatio.Text = _formatName[0];
                    _ykex.IndexBlattFormat = 0;
                }
                _rotate = _rotateDrawing.Checked;
                FaktorNeuBerechnen(false);
            }
        }

        /// <summary>
        /// The outer border, text options and product-info buttons change the rand_test margins, so
        /// each toggle recomputes the factor; the inner border box has no handler because rand_test
        /// does not read it.
        /// </summary>
        private void _checkBoxAussen_CheckedChanged(object sender, EventArgs e)
        {
            if (_events)
            {
                FaktorNeuBerechnen(false);
            }
        }

        private void _checkBoxPlanname_CheckedChanged(object sender, EventArgs e)
        {
            if (_events)
            {
                FaktorNeuBerechnen(false);
            }
        }

        private void _checkBoxPlanDatum_CheckedChanged(object sender, EventArgs e)
        {
            if (_events)
            {
                FaktorNeuBerechnen(false);
            }
        }

        private void _checkBoxUhrzeit_CheckedChanged(object sender, EventArgs e)
        {
            if (_events)
            {
                FaktorNeuBerechnen(false);
            }
        }

        private void _checkBoxAnwenderName_CheckedChanged(object sender, EventArgs e)
        {
            if (_events)
            {
                FaktorNeuBerechnen(false);
            }
        }

        private void _radioButtonRUW_CheckedChanged(object sender, EventArgs e)
        {
            if (_events)
            {
                FaktorNeuBerechnen(false);
            }
        }

        private void _radioButtonLUS_CheckedChanged(object sender, EventArgs e)
        {
            if (_events)
            {
                FaktorNeuBerechnen(false);
            }
        }

        private void _buttonSegmente_Click(object sender, EventArgs e)
        {
            // Setting the combo index raises its TextChanged handler, which applies the mode to
            // the segment Plot flags; for Selection the flags already set by the dialog remain as
            // they are.
            _segmentsSelection = SegmentAuswahl();

            if (_segmentsSelection != Choice.Cancel)
            {
                _segmentsMode.SelectedIndex = (int)_segmentsSelection;
            }
        }

        private Choice SegmentAuswahl()
        {
            // Rows are prechecked from the current mode. Once rows are confirmed, every Plot flag
            // is cleared so that only rows confirmed in the dialog are set again.
            int count = _ykex.AnzSegmente;
            // Each dialog row shows the segment number right-aligned to width 3 and the segment
            // name; indexes into seg match the row indexes returned by the dialog.
            MySegmente[] seg = _ykex.Seg;
            string[][] segments = new string[count][];
            List<int> checkedSegments = new List<int>();
            for (int s = 0; s < count; s++)
            {
                segments[s] = new string[] { String.Format("{0,3}", seg[s].Nummer), seg[s].Name };
                if (_segmentsSelection == Choice.FromDrawing)
                {
                    if (seg[s].Plan == 1) checkedSegments.Add(s);
                }
                else if (_segmentsSelection == Choice.All)
                {
                    checkedSegments.Add(s);
                }
                else if (seg[s].Plot == 1) checkedSegments.Add(s);
            }
            int[] intResult = checkedSegments.ToArray();
            if (Exports.ShowStringSelectRowDialog(BigPrinterOptionControlStrings.SelectSegments, "2DA", true, true, new double[0], segments, ref intResult))
            {
                // Confirming with no rows selected shows an error and changes nothing.
                if (intResult.Length == 0)
                {
                    MyNotifyDialog(BigPrinterOptionControlStrings.Message, BigPrinterOptionControlStrings.Error001, NotifyButtonSet.Ok);
                    return Choice.Cancel;
                }
                for (int s = 0; s < count; s++)
                {
                    seg[s].Plot = 0;
                }
                foreach (int selectet in intResult)
                {
                    seg[selectet].Plot = 1;
                }

                // The new flags are written to the settings file before the mode is classified.
                _ykex.Seg = seg;
                _ykex.Write();

                //check if all selected or all from drawing or another selectetion
                bool allPlanSegSelectet = true, fromDrawing = true;

                // All plotted means All, even when every Plan flag is also 1; otherwise Plot equal
                // to Plan means FromDrawing, and anything else is Selection.
                for (int s = 0; s < count; s++)
                {
                    if (seg[s].Plot != 1) allPlanSegSelectet = false;
                    if (seg[s].Plot != seg[s].Plan) fromDrawing = false;
                }

                if (allPlanSegSelectet) return Choice.All;
                else if (fromDrawing) return Choice.FromDrawing;
                else return Choice.Selection;
            }
            return Choice.Cancel;
        }

        private void _comboBoxSegmente_TextChanged(object sender, EventArgs e)
        {
            // The combo index is cast to Choice, so index 2 becomes Selection and leaves the flags
            // alone.
            SetSegmentPlotBySelection((Choice)_segmentsMode.SelectedIndex);
        }

        private void SetSegmentPlotBySelection(Choice selection)
        {
            // All sets every Plot flag to 1 and FromDrawing copies each Plan flag; Changed is set
            // only when a flag actually changes, so choosing a mode that already matches marks
            // nothing as modified.
            if (selection == Choice.All)
            {
                for (int s = 0; s < _ykex.AnzSegmente; s++)
                {
                    if (_ykex.Seg[s].Plot != 1)
                    {
                        _ykex.Seg[s].Plot = 1;
                        _ykex.Changed = true;
                    }
                }
            }
            else if (selection == Choice.FromDrawing)
            {
                for (int s = 0; s < _ykex.AnzSegmente; s++)
                {
                    if (_ykex.Seg[s].Plot != _ykex.Seg[s].Plan)
                    {
                        _ykex.Seg[s].Plot = _ykex.Seg[s].Plan;
                        _ykex.Changed = true;
                    }
                }
            }
        }

        private void _buttonEbenen_Click(object sender, EventArgs e)
        {
            _layerSelection = EbenenAuswahl();

            // default is All (=1) and no changes have been done, so don't change anything
            if (_layerSelection != Choice.Cancel)
            {
                _layerMode.SelectedIndex = (int)_layerSelection;
            }
        }

        private Choice EbenenAuswahl()
        {
            // Pending flag changes are saved first so the layer dialog starts from them, and the
            // settings are reread afterwards because the dialog writes its changes to a different
            // file.
            _ykex.Write();

            int aktuelleEbeneIntern;
            Fensarex.StrakonInterfaces.Services.Strakon.ShowEbenenDialog(_drawingNumber, out aktuelleEbeneIntern);

            // reload changes, user can switch layers in layer control -> (datai.kex is changed, not yymar.kex)
            _ykex.ReadAgain(_applicationData, _drawingNumber);

            bool allPlanSegSelectet = true, fromDrawing = true;
            // Layers are indexed 0 through AnzEbenen inclusive, AnzEbenen + 1 entries, unlike
            // segments; the classification matches the segment one.
            for (int e = 0; e <= _ykex.AnzEbenen; e++)
            {
                if (_ykex.Dia[e].Plot != 1) allPlanSegSelectet = false;
                if (_ykex.Dia[e].Plot != _ykex.Dia[e].Plan) fromDrawing = false;
            }
            if (allPlanSegSelectet) return Choice.All;
            else if (fromDrawing) return Choice.FromDrawing;
            else return Choice.Selection;
        }

        private void _comboBoxEbenen_TextChanged(object sender, EventArgs e)
        {
            SetLayerPlotBySelection((Choice)_layerMode.SelectedIndex);
        }

        /// <summary>
        /// Layer version of SetSegmentPlotBySelection, over the inclusive layer range 0 to
        /// AnzEbenen.
        /// </summary>
        private void SetLayerPlotBySelection(Choice selection)
        {
            if (selection == Choice.All)
            {
                for (int e = 0; e <= _ykex.AnzEbenen; e++)
                {
                    if (_ykex.Dia[e].Plot != 1)
                    {
                        _ykex.Dia[e].Plot = 1;
                        _ykex.Changed = true;
                    }
                }
            }
            else if (selection == Choice.FromDrawing)
            {
                for (int e = 0; e <= _ykex.AnzEbenen; e++)
                {
                    if (_ykex.Dia[e].Plot != _ykex.Dia[e].Plan)
                    {
                        _ykex.Dia[e].Plot = _ykex.Dia[e].Plan;
                        _ykex.Changed = true;
                    }
                }
            }
        }

        private Choice CheckForAllLayers(Choice input)
        {
            if (input == Choice.All)
            {
                //user has seleted All already, return All
                return Choice.All;
            }
            bool allPlanSegSelectet = true;
            for (int e = 0; e <= _ykex.AnzEbenen; e++)
            {
                if (_ykex.Dia[e].Plot != 1)
                {
                    //plot is != ALL
                    return input;
                }
            }
            //plot==ALL
            if (allPlanSegSelectet) return Choice.All;
            return input;
        }

        private Choice CheckForAllSegments(Choice input)
        {

            if (input == Choice.All)
            {
                //user has seleted All already, return All
                return Choice.All;
            }

            bool allPlanSegSelectet = true;
            for (int s = 0; s < _ykex.AnzSegmente; s++)
            {
                if (_ykex.Seg[s].Plot != 1)
                {
                    //plot is != ALL
                    return input;
                }
            }
            //plot==ALL
            if (allPlanSegSelectet) return Choice.All;
            return input;
        }

        public void KexFiles(Backup aktion, string applicationData)
        {
            // Call with Create before changes, then Ok to keep them or Cancel to roll back. Create
            // replaces any old backup with a copy of the current file and reports a failed copy;
            // Ok deletes the backup; Cancel moves the backup over the current file if one exists.
            string pfad = applicationData + YYMAR;

            if (aktion == Backup.Create)
            {
                if (File.Exists(pfad + ".Backup"))
                {
                    File.Delete(pfad + ".Backup");
                }

                try
                {
                    File.Copy(pfad, pfad + ".Backup");
                }
                catch
                {
                    MyNotifyDialog(BigPrinterOptionControlStrings.Error, string.Format(BigPrinterOptionControlStrings.YymarError, pfad), NotifyButtonSet.Ok);
                }
            }
            else if (aktion == Backup.Ok)
            {
                pfad += ".Backup";
                if (File.Exists(pfad))
                {
                    File.Delete(pfad);
                }
            }
            else if (aktion == Backup.Cancel)
            {
                if (File.Exists(pfad + ".Backup"))
                {
                    if (File.Exists(pfad))
                    {
                        File.Delete(pfad);
                    }
                    File.Move(pfad + ".Backup", pfad);
                }
            }
        }
        // method to get all info for the dialog, the content of the dialog is filled upon creation (that's called FaktorNeuBerechnen(true);)
        // FaktorNeuBerechnen(false) refreshes the content, e.g. when pressing the Options-Button in the Strakon-Edit
        // function called to convert for dialog, define ordering of content in control
        // limitation: all give margins are define in strakon mm, so price for user to change paper size is to change format, to maintain ratio
        public void GetControlData(out int[] rand, out int idrehen, out int ibewlis, out int ianzcopy, out double fc, out int index_blattformat, out int indexLayer, out int indexSegments)
        {
            // Same seven-entry border layout that FillOptionControl reads. The outer border counts
            // only when enabled, and a negative product-info mode is passed back unchanged.
            int[] irand = new int[7];
            irand[0] = ((_outer.Enabled && _outer.Checked) ? 1 : 0);

            irand[1] = ((_inner.Checked) ? 1 : 0);

            irand[2] = ((_drawingName.Checked) ? 1 : 0);

            irand[3] = ((_drawingDate.Checked) ? 1 : 0);

            irand[4] = ((_time.Checked) ? 1 : 0);

            irand[5] = ((_userName.Checked) ? 1 : 0);

            if (_irandWerbung < 0)
            {
                irand[6] = _irandWerbung;
            }
            else
            {
                irand[6] = ((_leftVertical.Checked) ? 1 : 0);
            }
            rand = irand;

            // Rotation counts only when the checkbox is enabled, so a Windows device always
            // reports 0.
            idrehen = ((_rotateDrawing.Enabled && _rotateDrawing.Checked) ? 1 : 0);

            ibewlis = ((_reinfList.Checked) ? 1 : 0);

            ianzcopy = Convert.ToInt32(_quantity.Value);

            index_blattformat = _reductionRatio.SelectedIndex;

            // The factor is always the text box value, even for a preset format; fc() gives the
            // negated index for that case.
            fc = Convert.ToDouble(_reductionRatioInput.Text.ToString());

            indexLayer = _layerMode.SelectedIndex;

            indexSegments = _segmentsMode.SelectedIndex;
        }

        private void _numericUpDownExemplare_ValueChanged(object sender, EventArgs e)
        {
            // Stores the count in the static field, so Anzahl reflects the last change made in any
            // instance.
            _count = Convert.ToInt32(_quantity.Value);
        }

        /// <summary>
        /// Static, so it can be read without an instance; it holds the last value set by
        /// FillOptionControl or the quantity box of any instance.
        /// </summary>
        public static int Anzahl
        {
            get
            {
                return _count;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call and only if
            // one was created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the child controls and wires their events. The format, layer and segment combos
        /// are drop-down lists, so their text changes only through selection, and the quantity box
        /// starts at its minimum of 1.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BigPrinterOptionControl));
            this.groupBox1 = new Fensarex.DialogsBase.Controls.GroupBox();
            this._leftVertical = new Fensarex.DialogsBase.Controls.RadioButton();
            this._rightHorizontal = new Fensarex.DialogsBase.Controls.RadioButton();
            this._userName = new Fensarex.DialogsBase.Controls.CheckBox();
            this._time = new Fensarex.DialogsBase.Controls.CheckBox();
            this._drawingDate = new Fensarex.DialogsBase.Controls.CheckBox();
            this._drawingName = new Fensarex.DialogsBase.Controls.CheckBox();
            this._outer = new Fensarex.DialogsBase.Controls.CheckBox();
            this._inner = new Fensarex.DialogsBase.Controls.CheckBox();
            this._reductionRatioInput = new Fensarex.DialogsBase.Controls.TextBox();
            this._reductionRatio = new Fensarex.DialogsBase.Controls.ComboBox();
            this._quantity = new System.Windows.Forms.NumericUpDown();
            this._chooseLayer = new Fensarex.DialogsBase.Controls.Button();
            this._layerMode = new Fensarex.DialogsBase.Controls.ComboBox();
            this._chooseSegments = new Fensarex.DialogsBase.Controls.Button();
            this._segmentsMode = new Fensarex.DialogsBase.Controls.ComboBox();
            this._productInfo = new Fensarex.DialogsBase.Controls.Label();
            this._labelBorderText = new Fensarex.DialogsBase.Controls.Label();
            this._border = new Fensarex.DialogsBase.Controls.Label();
            this._reinfList = new Fensarex.DialogsBase.Controls.CheckBox();
            this._rotateDrawing = new Fensarex.DialogsBase.Controls.CheckBox();
            this.label4 = new Fensarex.DialogsBase.Controls.Label();
            this.label3 = new Fensarex.DialogsBase.Controls.Label();
            this.label2 = new Fensarex.DialogsBase.Controls.Label();
            this.label1 = new Fensarex.DialogsBase.Controls.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._quantity)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BoxedContainer = false;
            this.groupBox1.Controls.Add(this._leftVertical);
            this.groupBox1.Controls.Add(this._rightHorizontal);
            this.groupBox1.Controls.Add(this._userName);
            this.groupBox1.Controls.Add(this._time);
            this.groupBox1.Controls.Add(this._drawingDate);
            this.groupBox1.Controls.Add(this._drawingName);
            this.groupBox1.Controls.Add(this._outer);
            this.groupBox1.Controls.Add(this._inner);
            this.groupBox1.Controls.Add(this._reductionRatioInput);
            this.groupBox1.Controls.Add(this._reductionRatio);
            this.groupBox1.Controls.Add(this._quantity);
            this.groupBox1.Controls.Add(this._chooseLayer);
            this.groupBox1.Controls.Add(this._layerMode);
            this.groupBox1.Controls.Add(this._chooseSegments);
            this.groupBox1.Controls.Add(this._segmentsMode);
            this.groupBox1.Controls.Add(this._productInfo);
            this.groupBox1.Controls.Add(this._labelBorderText);
            this.groupBox1.Controls.Add(this._border);
            this.groupBox1.Controls.Add(this._reinfList);
            this.groupBox1.Controls.Add(this._rotateDrawing);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Marked = false;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // _leftVertical
            // 
            resources.ApplyResources(this._leftVertical, "_leftVertical");
            this._leftVertical.Name = "_leftVertical";
            this._leftVertical.TabStop = true;
            this._leftVertical.UseVisualStyleBackColor = true;
            this._leftVertical.CheckedChanged += new System.EventHandler(this._radioButtonLUS_CheckedChanged);
            // 
            // _rightHorizontal
            // 
            resources.ApplyResources(this._rightHorizontal, "_rightHorizontal");
            this._rightHorizontal.Name = "_rightHorizontal";
            this._rightHorizontal.TabStop = true;
            this._rightHorizontal.UseVisualStyleBackColor = true;
            this._rightHorizontal.CheckedChanged += new System.EventHandler(this._radioButtonRUW_CheckedChanged);
            // 
            // _userName
            // 
            resources.ApplyResources(this._userName, "_userName");
            this._userName.Marked = false;
            this._userName.Name = "_userName";
            this._userName.UseVisualStyleBackColor = true;
            this._userName.CheckedChanged += new System.EventHandler(this._checkBoxAnwenderName_CheckedChanged);
            // 
            // _time
            // 
            resources.ApplyResources(this._time, "_time");
            this._time.Marked = false;
            this._time.Name = "_time";
            this._time.UseVisualStyleBackColor = true;
            this._time.CheckedChanged += new System.EventHandler(this._checkBoxUhrzeit_CheckedChanged);
            // 
            // _drawingDate
            // 
            resources.ApplyResources(this._drawingDate, "_drawingDate");
            this._drawingDate.Marked = false;
            this._drawingDate.Name = "_drawingDate";
            this._drawingDate.UseVisualStyleBackColor = true;
            this._drawingDate.CheckedChanged += new System.EventHandler(this._checkBoxPlanDatum_CheckedChanged);
            // 
            // _drawingName
            // 
            resources.ApplyResources(this._drawingName, "_drawingName");
            this._drawingName.Marked = false;
            this._drawingName.Name = "_drawingName";
            this._drawingName.UseVisualStyleBackColor = true;
            this._drawingName.CheckedChanged += new System.EventHandler(this._checkBoxPlanname_CheckedChanged);
            // 
            // _outer
            // 
            resources.ApplyResources(this._outer, "_outer");
            this._outer.Marked = false;
            this._outer.Name = "_outer";
            this._outer.UseVisualStyleBackColor = true;
            this._outer.CheckedChanged += new System.EventHandler(this._checkBoxAussen_CheckedChanged);
            // 
            // _inner
            // 
            resources.ApplyResources(this._inner, "_inner");
            this._inner.Marked = false;
            this._inner.Name = "_inner";
            this._inner.UseVisualStyleBackColor = true;
            // 
            // _reductionRatioInput
            // 
            resources.ApplyResources(this._reductionRatioInput, "_reductionRatioInput");
            this._reductionRatioInput.Marked = false;
            this._reductionRatioInput.Name = "_reductionRatioInput";
            this._reductionRatioInput.TextChanged += new System.EventHandler(this._reductionRatioInput_TextChanged);
            this._reductionRatioInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._reductionRatioInput_KeyPress);
            this._reductionRatioInput.Leave += new System.EventHandler(this._reductionRatioInput_Leave);
            this._reductionRatioInput.Validating += new System.ComponentModel.CancelEventHandler(this._reductionRatioInput_Validating);
            // 
            // _reductionRatio
            // 
            resources.ApplyResources(this._reductionRatio, "_reductionRatio");
            this._reductionRatio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._reductionRatio.FormattingEnabled = true;
            this._reductionRatio.Name = "_reductionRatio";
            this._reductionRatio.SelectedIndexChanged += new System.EventHandler(this._comboBoxVerklFakt_SelectedIndexChanged);
            // 
            // _quantity
            // 
            resources.ApplyResources(this._quantity, "_quantity");
            this._quantity.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this._quantity.Name = "_quantity";
            this._quantity.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this._quantity.ValueChanged += new System.EventHandler(this._numericUpDownExemplare_ValueChanged);
            // 
            // _chooseLayer
            // 
            resources.ApplyResources(this._chooseLayer, "_chooseLayer");
            this._chooseLayer.Marked = false;
            this._chooseLayer.Name = "_chooseLayer";
            this._chooseLayer.UseVisualStyleBackColor = true;
            this._chooseLayer.Click += new System.EventHandler(this._buttonEbenen_Click);
            // 
            // _layerMode
            // 
            resources.ApplyResources(this._layerMode, "_layerMode");
            this._layerMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._layerMode.FormattingEnabled = true;
            this._layerMode.Items.AddRange(new object[] { BigPrinterOptionControlStrings.LayerFromDrawing, BigPrinterOptionControlStrings.AllLayer, BigPrinterOptionControlStrings.LayerSelection });
            this._layerMode.Name = "_layerMode";
            this._layerMode.TextChanged += new System.EventHandler(this._comboBoxEbenen_TextChanged);
            // 
            // _chooseSegments
            // 
            resources.ApplyResources(this._chooseSegments, "_chooseSegments");
            this._chooseSegments.Marked = false;
            this._chooseSegments.Name = "_chooseSegments";
            this._chooseSegments.UseVisualStyleBackColor = true;
            this._chooseSegments.Click += new System.EventHandler(this._buttonSegmente_Click);
            // 
            // _segmentsMode
            // 
            resources.ApplyResources(this._segmentsMode, "_segmentsMode");
            this._segmentsMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._segmentsMode.FormattingEnabled = true;
            this._segmentsMode.Items.AddRange(new object[] { BigPrinterOptionControlStrings.SegmentsFromDrawing, BigPrinterOptionControlStrings.AllSegments, BigPrinterOptionControlStrings.SegmentSelection });
            this._segmentsMode.Name = "_segmentsMode";
            this._segmentsMode.TextChanged += new System.EventHandler(this._comboBoxSegmente_TextChanged);
            // 
            // _productInfo
            // 
            this._productInfo.FixedSize = false;
            resources.ApplyResources(this._productInfo, "_productInfo");
            this._productInfo.Name = "_productInfo";
            this._productInfo.Click += new System.EventHandler(this._labelProduktInfo_Click);
            // 
            // _labelBorderText
            // 
            this._labelBorderText.FixedSize = false;
            resources.ApplyResources(this._labelBorderText, "_labelBorderText");
            this._labelBorderText.Name = "_labelBorderText";
            this._labelBorderText.Click += new System.EventHandler(this._labelRandZeile_Click);
            // 
            // _border
            // 
            this._border.FixedSize = false;
            resources.ApplyResources(this._border, "_border");
            this._border.Name = "_border";
            this._border.Click += new System.EventHandler(this._labelUmrandung_Click);
            // 
            // _reinfList
            // 
            resources.ApplyResources(this._reinfList, "_reinfList");
            this._reinfList.Marked = false;
            this._reinfList.Name = "_reinfList";
            this._reinfList.UseVisualStyleBackColor = true;
            // 
            // _rotateDrawing
            // 
            resources.ApplyResources(this._rotateDrawing, "_rotateDrawing");
            this._rotateDrawing.Marked = false;
            this._rotateDrawing.Name = "_rotateDrawing";
            this._rotateDrawing.UseVisualStyleBackColor = true;
            this._rotateDrawing.CheckedChanged += new System.EventHandler(this._checkBoxRotate_CheckedChanged);
            // 
            // label4
            // 
            this.label4.FixedSize = false;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            this.label3.FixedSize = false;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            this.label2.FixedSize = false;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            this.label1.FixedSize = false;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // BigPrinterOptionControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox1);
            this.Name = "BigPrinterOptionControl";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._quantity)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
