/*
 * Shows a dialog that derives a pair of minimum concrete classes and a nominal cover from two
 * exposition class configurations, and lets the user lock each derived value into a plan field or
 * type over it. The constructor edits a clone of the caller's config, builds the two sub-configs,
 * fills the controls, and then settles each plan field against its stored text and disabled flag.
 * SetConcreteClass turns the sub-configs into class strings, and UpdateCalculation turns them, the
 * checkboxes and the ds value into cmin, cVor, cNom and cV. Lock bits in the flags decide which
 * derived values overwrite plan fields, TransactFlags mirrors them in the button icons, and a user
 * edit to a plan field drops its lock. The _initializingGUIComponents counter is raised around the
 * dialog's guarded writes, so the edit handlers can ignore those writes. OK copies the clone back
 * into the caller's object.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.StrakonDialogs.DataHandling;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.DialogsBase.DataHandling;
using TextBox = Fensarex.DialogsBase.Controls.TextBox;

namespace Fensarex.StrakonDialogs
{
	/// <summary>
	/// Dialog for choosing exposition classes. It derives the minimum concrete classes and the
	/// nominal cover, and lets each derived value be locked into the plan fields or overridden by
	/// hand.
	/// </summary>
	public class ConcreteClassDialog : Dialog
	{
        /// <summary>
        /// Placeholder for an empty exposition class. The sum text compares against it.
        /// </summary>
        private const string blank = "-";
	    /// <summary>
	    /// The working copy that every handler reads and changes, including its lock and disabled
	    /// flags.
	    /// </summary>
	    private ConcreteClassDialogConfig _config;
        /// <summary>
        /// The caller's object, which is written only when OK is pressed.
        /// </summary>
        private ConcreteClassDialogConfig _result;


        /// <summary>
        /// This is a nesting counter rather than a bool, so a guarded write made inside another
        /// guarded write does not re-enable the handlers too early.
        /// </summary>
        private int
            _initializingGUIComponents;

        private const int MaxStringlength = 140;
        /// <summary>
        /// Passed on to both sub-dialogs and to AdditionalCMin. A value of 3 selects the EC2 texts.
        /// </summary>
        private int _calculationBase = 2;
        /// <summary>
        /// Edited in place by the corrosion sub-dialog and copied into _config by SetConcreteClass.
        /// </summary>
        private ReinforceCorrosionDialogConfig _reinforceCorrosionDialogConfig;
        /// <summary>
        /// Edited in place by the strain sub-dialog and copied into _config by SetConcreteClass.
        /// </summary>
        private ConcreteStrainDialogConfig _concreteStrainDialogConfig;
		
        /// <summary>
        /// The steps run in a fixed order: clone, build the controls, load the checkboxes, build
        /// the sub-configs, derive the classes, release the counter and calculate, then reconcile
        /// each plan field with its stored text.
        /// </summary>
        public ConcreteClassDialog(ConcreteClassDialogConfig config, int calculationBase)
		{
            // The counter starts at 1 before InitializeComponent hooks the handlers. The Checked,
            // SelectedIndex and Text assignments below then fire their events without clearing any
            // lock, and UpdateCalculation does not run on a half-built dialog.
            _initializingGUIComponents = 1;
            // The dialog edits a clone. The caller's object gets the changes only in
            // _okButton_Click, so Cancel leaves it unchanged.
            _config = config.MakeClone();
            _result = config;

            _calculationBase = calculationBase;

		    this.InitializeComponent();
		    AddButtons(StandardButtonSets.OK_Cancel);

            // These checkbox events reach _calculationCheckbox_CheckedChanged, but
            // UpdateCalculation returns at once while the counter is 1.
            _decreaseCMin5CheckBox.Checked = _config._decreaseCmin;
            _decreaseCVor5CheckBox.Checked = _config._decreaseCvor;
            _increaseCVorCheckbox.Checked = _config._regardCvorIncreasemant;
            // Index 1 of the unit selector is centimetres and index 0 is millimetres.
            // GetTextBoxString reads the same mapping.
            _unitSelector.SelectedIndex = _config._useCentimeters ? 1 : 0;

            _okButton.Click += new EventHandler(_okButton_Click);
            // The designer size becomes the panel's floor before LayoutMainControl arranges it.
            _mainPanel.MinimumSize = _mainPanel.Size;
            LayoutMainControl(_mainPanel);
            
            // For any other base the designer texts from the resources stay in place.
            if (CalculateWithEc2())
            {
                Text = ConcreteClassDialogStrings.TitleEc2;
                label11.Text = ConcreteClassDialogStrings.Label11Ec2;
                label8.Text = ConcreteClassDialogStrings.Label8Ec2;
                label7.Text = ConcreteClassDialogStrings.Label7Ec2;
                label6.Text = ConcreteClassDialogStrings.Label6Ec2;
                label5.Text = ConcreteClassDialogStrings.Label5Ec2;
                _decreaseCVor5CheckBox.Text = ConcreteClassDialogStrings.DecreaseCVor5Ec2;
                _increaseCVorCheckbox.Text = ConcreteClassDialogStrings.IncreaseCVorEc2;
            }
            SetToolTip(label1, "!77");
            SetToolTip(label2, "!78");

            // These wrappers are built from the caller's config, not the clone. SetConcreteClass
            // copies their state into _config.
            _reinforceCorrosionDialogConfig = new ReinforceCorrosionDialogConfig(config._reinforceCorrosion);
            _concreteStrainDialogConfig = new ConcreteStrainDialogConfig(config._concreteStrain);
		    
            // This runs before the counter is released, so it fills the info boxes and the class
            // columns without any edit handler dropping a lock.
            SetConcreteClass();
		    // Brings the four lock icons in line with the flags loaded from the caller's config.
		    TransactFlags();

            // The TextChanged handlers parse these values back into _config, and UpdateCalculation
            // returns early because the counter is still 1.
            _dsValueTextBox.Text = _config._minimumCmin.ToString();
            _cVorIncreasementTextBox.Text = _config._increaseCvor.ToString();

            // Reaching 0 here lets UpdateCalculation fill the computed fields for the first time.
            _initializingGUIComponents -= 1;
            // This is the first real calculation. When the coverage lock is set, it also writes cV
            // into the plan coverage field.
            UpdateCalculation();
		    UpdateConcreteClassTextBox();

		    // A disabled sum is never locked. Its button is greyed out and the field shows the
		    // stored plan text as read-only.
		    if (_config.Flags & ConcreteClassFlags.SumDisabled)
		    {
		        _config.Flags &= ~ConcreteClassFlags.SumLock;
		        TransactFlags();
		        _sumLock.Enabled = false;
		        _initializingGUIComponents++;
                _sumField.Text = _config._plandataConcreteSum;
		        _sumField.ReadOnly = true;
		        _initializingGUIComponents--;
            }
            else if(_sumField.Text != _config._plandataConcreteSum)
            {
                _initializingGUIComponents++;
                _sumField.Text = _config._plandataConcreteSum;
                _config.Flags &= ~ConcreteClassFlags.SumLock;
                TransactFlags();
                _initializingGUIComponents--;
            }

		    if (_config.Flags & ConcreteClassFlags.SumLock)
		    {
		        TransactFlags();
            }

            // If either class is disabled, both are disabled and both locks are cleared, so the
            // plan class shows the stored text.
            if (_config.Flags & (ConcreteClassFlags.Class1Disabled | ConcreteClassFlags.Class2Disabled))
            {
                _config.Flags |= ConcreteClassFlags.Class1Disabled | ConcreteClassFlags.Class2Disabled;
                _config.Flags &= ~(ConcreteClassFlags.Class1Lock | ConcreteClassFlags.Class2Lock);

                TransactFlags();
                _minConcreteClass1Button.Enabled = false;
                _minConcreteClass2Button.Enabled = false;
                _initializingGUIComponents++;
                _minConcreteClassPlan.Text = _config._plandataConcreteClass;
                _minConcreteClassPlan.ReadOnly = true;
                _initializingGUIComponents--;
            }
            else if (_minConcreteClassPlan.Text != _config._plandataConcreteClass)
            {
                _config.Flags &= ~(ConcreteClassFlags.Class2Lock | ConcreteClassFlags.Class1Lock);
                TransactFlags();
                _minConcreteClassPlan.Text = _config._plandataConcreteClass;
            }
            
            // Disabled coverage keeps its flag state, but the transfer button is greyed out and
            // the field cannot be edited.
            if(_config.Flags & ConcreteClassFlags.CoverageDisabled)
            {
                _cNomTransferButtom.Enabled = false;
                // Runs with the counter at 0, so a set coverage lock writes cV into the field
                // before it becomes read-only.
                UpdateCalculation();
                _minCoveragePlan.ReadOnly = true;
                // With the coverage lock set, UpdateCalculation has already written cV. Only an
                // unlocked field shows the stored text.
                if(!(_config.Flags & ConcreteClassFlags.CoverageLock))
                {
                    _initializingGUIComponents++;
                    _minCoveragePlan.Text = _config._plandataConcreteCoverage;
                    _initializingGUIComponents--;
                }
            }

            else if (_minCoveragePlan.Text !=_config._plandataConcreteCoverage)
            {
                
                // The lock is cleared before the unguarded write, so the TextChanged handler that
                // follows finds nothing left to clear.
                _config.Flags &= ~ConcreteClassFlags.CoverageLock;
                TransactFlags();
                _minCoveragePlan.Text = _config._plandataConcreteCoverage;
            }
            // Bits 64 and 128 of the flags choose the title suffix. If neither is set, the title
            // stays unchanged.
            switch (_config.Flags.Value & 192)
            {
                case 64:
                    Text += " " + ConcreteClassDialogStrings.TitleTop;
                    break;
                case 128:
                    Text += " " + ConcreteClassDialogStrings.TitleSide;
                    break;
                case 192:
                    Text += " " + ConcreteClassDialogStrings.TitleBottom;
                    break;
            }
		}

        /// <summary>
        /// Only base 3 switches the title and labels to the EC2 texts.
        /// </summary>
        private bool CalculateWithEc2()
        {
            return _calculationBase == 3;
        }

        /// <summary>
        /// Class 1 is checked first, so it would win if both locks were set. With neither lock set,
        /// the plan class text is left as it is.
        /// </summary>
        public void UpdateConcreteClassTextBox()
        {
            if (this._config.Flags & ConcreteClassFlags.Class1Lock)
            {
                _initializingGUIComponents++;
                _minConcreteClassPlan.Text = _minConcreteClass1.Text;
                _initializingGUIComponents--;
            }
            else if (this._config.Flags & ConcreteClassFlags.Class2Lock)
            {
                _initializingGUIComponents++;
                _minConcreteClassPlan.Text = _minConcreteClass2.Text;
                _initializingGUIComponents--;
            }
        }

        public void UpdateCalculation()
        {
            // A nonzero count means the dialog itself is writing fields. Every programmatic write
            // raises the counter, so the TextChanged handlers can tell those writes apart from
            // user edits.
            if (_initializingGUIComponents > 0) return;

            // All of the following values are in whole millimetres.
            int cMin = _reinforceCorrosionDialogConfig.FindCMin();

            if (cMin < _config._minimumCmin)
            {
                cMin = _config._minimumCmin;
            }
            // The floor is applied before the 5 mm reduction, so the shown cmin can drop to 5. For
            // example, FindCMin 8 with minimum 8 gives 10, the reduction gives 5, and then the
            // strain addition is added.
            if (cMin <= 10)
            {
                cMin = 10;
            }
            // The checkbox states must be in _config before CalcCVor runs, because CalcCVor reads
            // them from there and not from the controls.
            _config._decreaseCmin = _decreaseCMin5CheckBox.Checked;
            _config._regardCvorIncreasemant = _increaseCVorCheckbox.Checked;
            _config._decreaseCvor = _decreaseCVor5CheckBox.Checked;

            // For example, FindCMin 20 with minimum 10 stays 20. With the reduction checked and a
            // strain addition of 0, the shown cmin is 15.
            int descreaseValue = _config._decreaseCmin ? 5 : 0;
            // Shown cmin is the clamped cMin, minus the optional 5 mm, plus the strain addition.
            // cNom below adds cVor to the same sum.
            UpdateTextBox(_cMinCalculated,  cMin - descreaseValue + _concreteStrainDialogConfig.AdditionalCMin(_calculationBase), false);
            
            // The stored _cVor is the bare FindCVor value, without the increase or the 5 mm
            // reduction that CalcCVor applies.
            _config._cVor = _reinforceCorrosionDialogConfig.FindCVor().ToString();
            int cVor = CalcCVor();
            UpdateTextBox(_cVorCalculated, cVor, false);


            // Continuing the example: cmin 15 plus cVor 10 gives cNom 25.
            int cNom = cMin - descreaseValue + _concreteStrainDialogConfig.AdditionalCMin(_calculationBase) + cVor;
            UpdateTextBox(_cNom, cNom, false);
            
            // Rounds up to the next multiple of 5 mm: 37 becomes 40, and 35 stays 35.
            int cV = cNom; 
            int remainder = cV % 5;
            cV = remainder == 0 ? cV : cV + (5 - remainder);
            UpdateTextBox(_Cv, cV, false);

            // The plan coverage follows the computed value only while the lock is set. Otherwise
            // the user's text stands.
            if (_config.Flags & ConcreteClassFlags.CoverageLock)
            {
                // Only the plan field carries a unit suffix. The computed fields show bare
                // numbers.
                UpdateTextBox(_minCoveragePlan, cV, true);
            }
        }

        /// <summary>
        /// Before the first UpdateCalculation, the checkbox flags come from the loaded config
        /// rather than the controls.
        /// </summary>
        public int CalcCVor()
        {
            // cVor is FindCVor, plus the increase when checked, minus 5 when checked. For example,
            // 10 + 5 - 5 = 10.
            return _reinforceCorrosionDialogConfig.FindCVor() + (_config._regardCvorIncreasemant ? _config._increaseCvor : 0) - (_config._decreaseCvor ? 5 : 0);

        }

        /// <summary>
        /// In cm mode the value is computed again, so a cVor of 15 gives "1.5" plus the unit. In mm
        /// mode the stored _cVor string is returned as it is.
        /// </summary>
        public string CalcCVorAsString()
        {
            if (_config._useCentimeters)
                return (CalcCVor() / 10.0).ToString() + " " + _config.Unit;
            else
                return _config._cVor.ToString() + " " + _config.Unit;

        }

        /// <summary>
        /// value is in millimetres. For example, 40 with addUnit in mm mode gives "40 mm", and in
        /// cm mode it gives "4 cm".
        /// </summary>
        private string GetTextBoxString(int value, bool addUnit)
        {
            // Reading the selector here keeps _useCentimeters in step with the combo box on every
            // formatted write.
            _config._useCentimeters = _unitSelector.SelectedIndex == 1;
            if (_config._useCentimeters)
            {
                return addUnit ? (value / 10f).ToString() + " cm" : (value / 10f).ToString();
            }
            return addUnit ? value.ToString() + " mm" : value.ToString();
        }

        /// <summary>
        /// Values are in mm. In cm mode 35 shows as "3.5", using the current culture's decimal
        /// separator.
        /// </summary>
        private void UpdateTextBox( TextBox tb, int value, bool addUnit )
        {
            // Without the guard, a write into the plan coverage field would reach
            // _minCoverageClass_TextChanged and drop the coverage lock that caused the write.
            _initializingGUIComponents++;
            tb.Text = GetTextBoxString(value, addUnit);
            _initializingGUIComponents--;
        }

        /// <summary>
        /// Called from the constructor, after either sub-dialog reports a change, and when the sum
        /// is locked again.
        /// </summary>
        private void SetConcreteClass()
        {
            // The wrapper state goes into _config first, so SetExpClassStrings sees the current
            // choices.
            _concreteStrainDialogConfig.CopyConfigTo( _config._concreteStrain );
            _reinforceCorrosionDialogConfig.CopyConfigTo( _config._reinforceCorrosion );

            string info1String, info2String;
            // The out order is info2, then info1. info1 fills the strain box, and info2 fills the
            // corrosion box.
            bool exposed = _config.SetExpClassStrings(out info2String, out info1String, blank);

            _concreteStrainInfoBox.Text = info1String;
            _reinforceCorrosionInfoBox.Text = info2String;
            // The sum is rebuilt only while it is locked, so text typed by the user survives a
            // change of class.
            if (_config.Flags & ConcreteClassFlags.SumLock)
            {
                _initializingGUIComponents++;
                // Exposed gives "X0," plus the strain text. A blank corrosion class gives the
                // strain text alone. Otherwise the result is the corrosion text, a comma, then the
                // strain text.
                _sumField.Text = exposed ? "X0," + info1String :
               info2String == blank ? info1String :
                   info2String + "," + info1String;
                _initializingGUIComponents--;
            }

            // The minimum classes are derived from both sub-configs together.
            var minimumConcreteClass =
                ExpositionClasses.GetMinimumConcreteClass(new ExpositionClassDialogConfig[] { _concreteStrainDialogConfig, _reinforceCorrosionDialogConfig });

            // If no class can be derived, the stored minimum classes are shown instead.
            if (minimumConcreteClass != null)
            {
                // These two columns are read-only and have no handler, so unguarded writes here
                // are safe from lock changes.
                _minConcreteClass1.Text = minimumConcreteClass.ConcreteClass1;
                _minConcreteClass2.Text = minimumConcreteClass.ConcreteClass2;
            }
            else
            {
                _minConcreteClass1.Text = _config._minimumConcreteClass1;
                _minConcreteClass2.Text = _config._minimumConcreteClass2;
            }
		    // Copies the newly derived column into the plan class if one of the class locks is
		    // set.
		    UpdateConcreteClassTextBox();
        }

        /// <summary>
        /// Every change to the flags is followed by a call to this method, so the icons never lag
        /// behind the lock bits.
        /// </summary>
        public void TransactFlags()
        {
            // Each lock button shows ModellLoesch while its lock is set and Modellschutz
            // otherwise. The plan class is then refreshed from whichever column is locked.
            _minConcreteClass1Button.Icon = (_config.Flags & ConcreteClassFlags.Class1Lock) ? Imagery.IconId12X12.ModellLoesch : Imagery.IconId12X12.Modellschutz;
            _minConcreteClass2Button.Icon = (_config.Flags & ConcreteClassFlags.Class2Lock) ? Imagery.IconId12X12.ModellLoesch : Imagery.IconId12X12.Modellschutz;
            _cNomTransferButtom.Icon = (_config.Flags & ConcreteClassFlags.CoverageLock) ? Imagery.IconId12X12.ModellLoesch : Imagery.IconId12X12.Modellschutz;
            _sumLock.Icon = (_config.Flags & ConcreteClassFlags.SumLock) ? Imagery.IconId12X12.ModellLoesch : Imagery.IconId12X12.Modellschutz;
            UpdateConcreteClassTextBox();
        }

        private void _okButton_Click(object sender, EventArgs e)
        {
            // The clone's state is copied back into the caller's object. The plan fields are taken
            // from the text boxes as shown, and _cVor is stored formatted in the selected unit.
            this._result.CopyFrom( this._config );
            // Both out arguments receive new values from SetExpClassStrings, taken from the copied
            // exposition classes in its first and second out position.
            string val1 = this._result._minimumConcreteClass1;
            string val2 = this._result._minimumConcreteClass2;
            _result.SetExpClassStrings(out val1, out val2, blank);
            _result._minimumConcreteClass1 = val1;
            _result._minimumConcreteClass2 = val2;
            _result._plandataConcreteCoverage = _minCoveragePlan.Text;
            _result._plandataConcreteClass = _minConcreteClassPlan.Text;
            _result._plandataConcreteSum = _sumField.Text;
            // For example, a cVor of 15 is stored as "15 mm", or as "1.5 cm" when centimetres are
            // selected.
            _result._cVor = GetTextBoxString(CalcCVor(), true);
			
			// Setting DialogResult closes the modal dialog with OK.
			this.DialogResult = DialogResult.OK; 
        }

        private void ReinforceCorrosionButton_Click(object sender, EventArgs e)
        {
            // Recalculate only when the sub-dialog reports a change.
            if (Exports.ShowReinforceCorrosionDialog(_reinforceCorrosionDialogConfig, _calculationBase ))
            {
                SetConcreteClass();
                UpdateCalculation();
            }
        }

        private void _concreteStrainButton_Click(object sender, EventArgs e)
        {
            // Follows the same pattern as the corrosion button: derive the classes, then
            // recalculate, but only when the sub-dialog reports a change.
            if (Exports.ShowConcreteStrainDialog(_concreteStrainDialogConfig, _calculationBase ))
            {
                SetConcreteClass();
                UpdateCalculation();
            }
        }
        
        private void _minConcreteClass1Button_Click(object sender, EventArgs e)
        {
            // The two class locks are exclusive: toggling one always clears the other.
            this._config.Flags ^= ConcreteClassFlags.Class1Lock;

            this._config.Flags &= ~ConcreteClassFlags.Class2Lock;
            TransactFlags();
        }

        private void _minConcreteClass2Button_Click(object sender, EventArgs e)
        {
            // Pressing while class 1 is locked moves the lock to class 2. Pressing while class 2
            // is locked leaves no class locked.
            this._config.Flags ^= ConcreteClassFlags.Class2Lock;


            this._config.Flags &= ~ConcreteClassFlags.Class1Lock;
            TransactFlags();
        }

        /// <summary>
        /// A user edit drops both class locks, so TransactFlags will not overwrite the typed class.
        /// </summary>
        private void _minConcreteClassPlan_TextChanged(object sender, EventArgs e)
        {
            if (_initializingGUIComponents == 0)
            {
                _config.Flags &= ~(ConcreteClassFlags.Class1Lock | ConcreteClassFlags.Class2Lock);
                TransactFlags();
            }
        }

        /// <summary>
        /// Int32.Parse also throws on a value beyond the Int32 range, and the catch restores the
        /// last value in that case too. An exception raised inside UpdateCalculation lands in the
        /// same catch.
        /// </summary>
        private void _dsValue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Empty text counts as 10. If Int32.Parse throws, the last valid value is written
                // back, and that re-enters this handler with parseable text.
                _config._minimumCmin = (
                    _dsValueTextBox.Text != "") ? Int32.Parse(_dsValueTextBox.Text) : 10;
                UpdateCalculation();
            }
            catch (Exception)
            {
                _dsValueTextBox.Text = _config._minimumCmin.ToString();
            }
        }

        private void _cVorIncreasement_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Empty text counts as 0. A parse failure restores the last valid value, as for
                // the ds field.
                _config._increaseCvor = (
                    _cVorIncreasementTextBox.Text != "") ? Int32.Parse(_cVorIncreasementTextBox.Text) : 0;
                UpdateCalculation();
            }
            catch (Exception)
            {
                _cVorIncreasementTextBox.Text = _config._increaseCvor.ToString();
            }
        }

        /// <summary>
        /// Shared by the three calculation checkboxes. The state of each is read inside
        /// UpdateCalculation.
        /// </summary>
        private void _calculationCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCalculation();
        }

        private void _cNumTransferButtom_Click(object sender, EventArgs e)
        {
            // Locking recomputes at once, so the plan field takes cV. Unlocking leaves the current
            // text.
            if (_config.Flags & ConcreteClassFlags.CoverageLock)
            {
                _config.Flags &= ~ConcreteClassFlags.CoverageLock;
            }
            else
            {
                _config.Flags |= ConcreteClassFlags.CoverageLock;
                UpdateCalculation();
            }
            TransactFlags();
        }

        /// <summary>
        /// A user edit drops the coverage lock, so UpdateCalculation no longer writes into this
        /// field.
        /// </summary>
        private void _minCoverageClass_TextChanged(object sender, EventArgs e)
        {
            if(_initializingGUIComponents == 0)
            {
                _config.Flags &= ~ConcreteClassFlags.CoverageLock;
                TransactFlags();
            }
        }

        /// <summary>
        /// Every computed field is reformatted in the new unit. The plan coverage changes only
        /// while it is locked, so unlocked text keeps its old unit.
        /// </summary>
        private void _unitSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            _config._useCentimeters = _unitSelector.SelectedIndex == 1;
            UpdateCalculation();
        }

        private void _sumLock_Click(object sender, EventArgs e)
        {
            // Unlocking leaves the current sum text unchanged.
            _config.Flags ^= ConcreteClassFlags.SumLock;
            TransactFlags();
            // Re-locking rebuilds the sum text from the current exposition classes.
            if (_config.Flags & ConcreteClassFlags.SumLock)
            {
                SetConcreteClass();
            }
        }

        /// <summary>
        /// A user edit drops the sum lock, so SetConcreteClass stops replacing the typed sum.
        /// </summary>
        private void _sumField_TextChanged(object sender, EventArgs e)
        {
            if(0 == _initializingGUIComponents)
            {
                _config.Flags &= ~ConcreteClassFlags.SumLock;
                TransactFlags();
            }
        }
        
        #region Vom Designer generiert

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			// Releases the designer component container when it exists.
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Holds the three group boxes. Its designer size is used as the minimum size in the
		/// constructor.
		/// </summary>
		private System.Windows.Forms.Panel _mainPanel;
		private Fensarex.DialogsBase.Controls.GroupBox minimumConcreteClassGroupBox;
		private Fensarex.DialogsBase.Controls.GroupBox expositionClassGroup;
		private Fensarex.DialogsBase.Controls.Label label1;
        private Fensarex.DialogsBase.Controls.TextBox _concreteStrainInfoBox;
        private Fensarex.DialogsBase.Controls.TextBox _reinforceCorrosionInfoBox;
		private Fensarex.DialogsBase.Controls.Label label2;
        private Fensarex.DialogsBase.Controls.TextBox _minConcreteClass2;
        private Fensarex.DialogsBase.Controls.TextBox _minConcreteClass1;
		private Fensarex.DialogsBase.Controls.Label label3;
        private Fensarex.DialogsBase.Controls.TextBox _minConcreteClassPlan;
		private Fensarex.DialogsBase.Controls.IconButtonSmall _minConcreteClass2Button;
        private Fensarex.DialogsBase.Controls.IconButtonSmall _minConcreteClass1Button;
        private Fensarex.DialogsBase.Controls.GroupBox minimumConcreteCoverageGroupBox;
		private Fensarex.DialogsBase.Controls.Label label8;
		private Fensarex.DialogsBase.Controls.Label label7;
		private Fensarex.DialogsBase.Controls.Label label6;
		private Fensarex.DialogsBase.Controls.Label label5;
		private Fensarex.DialogsBase.Controls.Label label4;
		private Fensarex.DialogsBase.Controls.CheckBox _increaseCVorCheckbox;
		private Fensarex.DialogsBase.Controls.TextBox _cVorIncreasementTextBox;
		private Fensarex.DialogsBase.Controls.CheckBox _decreaseCVor5CheckBox;
        private Fensarex.DialogsBase.Controls.CheckBox _decreaseCMin5CheckBox;
		private Fensarex.DialogsBase.Controls.CheckBox checkBox1;
		private Fensarex.DialogsBase.Controls.Label label13;
        private Fensarex.DialogsBase.Controls.Label label12;
		private Fensarex.DialogsBase.Controls.Label label11;
		private Fensarex.DialogsBase.Controls.Label label10;
		private Fensarex.DialogsBase.Controls.Label label9;
		private Fensarex.DialogsBase.Controls.TextBox _dsValueTextBox;
		private Fensarex.DialogsBase.Controls.TextBox _cNom;
		private Fensarex.DialogsBase.Controls.TextBox _cVorCalculated;
		private Fensarex.DialogsBase.Controls.TextBox _cMinCalculated;
        private Fensarex.DialogsBase.Controls.ComboBox _unitSelector;
        private Fensarex.DialogsBase.Controls.IconButtonSmall _reinforceCorrosionButton;
        private Fensarex.DialogsBase.Controls.IconButtonSmall _concreteStrainButton;
		/// <summary>
		/// The only editable coverage field. Typing in it drops the coverage lock.
		/// </summary>
		private Fensarex.DialogsBase.Controls.TextBox _minCoveragePlan;
		private Fensarex.DialogsBase.Controls.IconButtonSmall _cNomTransferButtom;
        /// <summary>
        /// Shows cNom rounded up to a multiple of 5 mm. It is read-only.
        /// </summary>
        private Fensarex.DialogsBase.Controls.TextBox _Cv;
		private Fensarex.DialogsBase.Controls.Label label14;
		private Fensarex.DialogsBase.Controls.Label label15;
        /// <summary>
        /// Editable. Typing in it drops the sum lock.
        /// </summary>
        private Fensarex.DialogsBase.Controls.TextBox _sumField;
		private Fensarex.DialogsBase.Controls.IconButtonSmall _sumLock;

		/// <summary>
		/// Creates the controls and connects their handlers. The constructor calls it while the
		/// counter is 1, so the handlers do nothing until the counter is released. The designer's
		/// Checked default for _increaseCVorCheckbox is replaced by the config value afterwards.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConcreteClassDialog));
            this._mainPanel = new System.Windows.Forms.Panel();
            this.minimumConcreteCoverageGroupBox = new Fensarex.DialogsBase.Controls.GroupBox();
            this._unitSelector = new Fensarex.DialogsBase.Controls.ComboBox();
            this.label13 = new Fensarex.DialogsBase.Controls.Label();
            this.label8 = new Fensarex.DialogsBase.Controls.Label();
            this._cNomTransferButtom = new Fensarex.DialogsBase.Controls.IconButtonSmall();
            this._minCoveragePlan = new Fensarex.DialogsBase.Controls.TextBox();
            this.label12 = new Fensarex.DialogsBase.Controls.Label();
            this.label11 = new Fensarex.DialogsBase.Controls.Label();
            this.label7 = new Fensarex.DialogsBase.Controls.Label();
            this.label14 = new Fensarex.DialogsBase.Controls.Label();
            this.label10 = new Fensarex.DialogsBase.Controls.Label();
            this.label6 = new Fensarex.DialogsBase.Controls.Label();
            this.label5 = new Fensarex.DialogsBase.Controls.Label();
            this.label9 = new Fensarex.DialogsBase.Controls.Label();
            this.label4 = new Fensarex.DialogsBase.Controls.Label();
            this._increaseCVorCheckbox = new Fensarex.DialogsBase.Controls.CheckBox();
            this._dsValueTextBox = new Fensarex.DialogsBase.Controls.TextBox();
            this._Cv = new Fensarex.DialogsBase.Controls.TextBox();
            this._cNom = new Fensarex.DialogsBase.Controls.TextBox();
            this._cVorCalculated = new Fensarex.DialogsBase.Controls.TextBox();
            this._cMinCalculated = new Fensarex.DialogsBase.Controls.TextBox();
            this._cVorIncreasementTextBox = new Fensarex.DialogsBase.Controls.TextBox();
            this._decreaseCVor5CheckBox = new Fensarex.DialogsBase.Controls.CheckBox();
            this._decreaseCMin5CheckBox = new Fensarex.DialogsBase.Controls.CheckBox();
            this.checkBox1 = new Fensarex.DialogsBase.Controls.CheckBox();
            this.expositionClassGroup = new Fensarex.DialogsBase.Controls.GroupBox();
            this._concreteStrainButton = new Fensarex.DialogsBase.Controls.IconButtonSmall();
            this._reinforceCorrosionButton = new Fensarex.DialogsBase.Controls.IconButtonSmall();
            this._sumField = new Fensarex.DialogsBase.Controls.TextBox();
            this._concreteStrainInfoBox = new Fensarex.DialogsBase.Controls.TextBox();
            this._sumLock = new Fensarex.DialogsBase.Controls.IconButtonSmall();
            this._reinforceCorrosionInfoBox = new Fensarex.DialogsBase.Controls.TextBox();
            this.label15 = new Fensarex.DialogsBase.Controls.Label();
            this.label2 = new Fensarex.DialogsBase.Controls.Label();
            this.label1 = new Fensarex.DialogsBase.Controls.Label();
            this.minimumConcreteClassGroupBox = new Fensarex.DialogsBase.Controls.GroupBox();
            this.label3 = new Fensarex.DialogsBase.Controls.Label();
            this._minConcreteClassPlan = new Fensarex.DialogsBase.Controls.TextBox();
            this._minConcreteClass2Button = new Fensarex.DialogsBase.Controls.IconButtonSmall();
            this._minConcreteClass2 = new Fensarex.DialogsBase.Controls.TextBox();
            this._minConcreteClass1Button = new Fensarex.DialogsBase.Controls.IconButtonSmall();
            this._minConcreteClass1 = new Fensarex.DialogsBase.Controls.TextBox();
            this._mainPanel.SuspendLayout();
            this.minimumConcreteCoverageGroupBox.SuspendLayout();
            this.expositionClassGroup.SuspendLayout();
            this.minimumConcreteClassGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.BackColor = System.Drawing.Color.Transparent;
            this._mainPanel.Controls.Add(this.minimumConcreteCoverageGroupBox);
            this._mainPanel.Controls.Add(this.expositionClassGroup);
            this._mainPanel.Controls.Add(this.minimumConcreteClassGroupBox);
            this._mainPanel.Name = "_mainPanel";
            // 
            // minimumConcreteCoverageGroupBox
            // 
            resources.ApplyResources(this.minimumConcreteCoverageGroupBox, "minimumConcreteCoverageGroupBox");
            this.minimumConcreteCoverageGroupBox.BoxedContainer = false;
            this.minimumConcreteCoverageGroupBox.Controls.Add(this._unitSelector);
            this.minimumConcreteCoverageGroupBox.Controls.Add(this.label13);
            this.minimumConcreteCoverageGroupBox.Controls.Add(this.label8);
            this.minimumConcreteCoverageGroupBox.Controls.Add(this._cNomTransferButtom);
            this.minimumConcreteCoverageGroupBox.Controls.Add(this._minCoveragePlan);
            this.minimumConcreteCoverageGroupBox.Controls.Add(this.label12);
            this.minimumConcreteCoverageGroupBox.Controls.Add(this.label11);
            this.minimumConcreteCoverageGroupBox.Controls.Add(this.label7);
            this.minimumConcreteCoverageGroupBox.Controls.Add(this.label14);
            this.minimumConcreteCoverageGroupBox.Controls.Add(this.label10);
            this.minimumConcreteCoverageGroupBox.Controls.Add(this.label6);
            this.minimumConcreteCoverageGroupBox.Controls.Add(this.label5);
            this.minimumConcreteCoverageGroupBox.Controls.Add(this.label9);
            this.minimumConcreteCoverageGroupBox.Controls.Add(this.label4);
            this.minimumConcreteCoverageGroupBox.Controls.Add(this._increaseCVorCheckbox);
            this.minimumConcreteCoverageGroupBox.Controls.Add(this._dsValueTextBox);
            this.minimumConcreteCoverageGroupBox.Controls.Add(this._Cv);
            this.minimumConcreteCoverageGroupBox.Controls.Add(this._cNom);
            this.minimumConcreteCoverageGroupBox.Controls.Add(this._cVorCalculated);
            this.minimumConcreteCoverageGroupBox.Controls.Add(this._cMinCalculated);
            this.minimumConcreteCoverageGroupBox.Controls.Add(this._cVorIncreasementTextBox);
            this.minimumConcreteCoverageGroupBox.Controls.Add(this._decreaseCVor5CheckBox);
            this.minimumConcreteCoverageGroupBox.Controls.Add(this._decreaseCMin5CheckBox);
            this.minimumConcreteCoverageGroupBox.Controls.Add(this.checkBox1);
            this.minimumConcreteCoverageGroupBox.Marked = false;
            this.minimumConcreteCoverageGroupBox.Name = "minimumConcreteCoverageGroupBox";
            this.minimumConcreteCoverageGroupBox.TabStop = false;
            // 
            // _unitSelector
            // 
            this._unitSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._unitSelector.FormattingEnabled = true;
            this._unitSelector.Items.AddRange(new object[] {
            resources.GetString("_unitSelector.Items"),
            resources.GetString("_unitSelector.Items1")});
            resources.ApplyResources(this._unitSelector, "_unitSelector");
            this._unitSelector.Name = "_unitSelector";
            this._unitSelector.SelectedIndexChanged += new System.EventHandler(this._unitSelector_SelectedIndexChanged);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.FixedSize = false;
            this.label13.Name = "label13";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.FixedSize = false;
            this.label8.Name = "label8";
            // 
            // _cNomTransferButtom
            // 
            resources.ApplyResources(this._cNomTransferButtom, "_cNomTransferButtom");
            this._cNomTransferButtom.Icon = Fensarex.Imagery.IconId12X12.Modellschutz;
            this._cNomTransferButtom.Marked = false;
            this._cNomTransferButtom.MinimumSize = new System.Drawing.Size(21, 21);
            this._cNomTransferButtom.Name = "_cNomTransferButtom";
            this._cNomTransferButtom.Click += new System.EventHandler(this._cNumTransferButtom_Click);
            // 
            // _minCoveragePlan
            // 
            resources.ApplyResources(this._minCoveragePlan, "_minCoveragePlan");
            this._minCoveragePlan.Marked = false;
            this._minCoveragePlan.MinimumSize = new System.Drawing.Size(10, 20);
            this._minCoveragePlan.Name = "_minCoveragePlan";
            this._minCoveragePlan.TextChanged += new System.EventHandler(this._minCoverageClass_TextChanged);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.FixedSize = false;
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.FixedSize = false;
            this.label11.Name = "label11";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.FixedSize = false;
            this.label7.Name = "label7";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.FixedSize = false;
            this.label14.Name = "label14";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.FixedSize = false;
            this.label10.Name = "label10";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.FixedSize = false;
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.FixedSize = false;
            this.label5.Name = "label5";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.FixedSize = false;
            this.label9.Name = "label9";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.FixedSize = false;
            this.label4.Name = "label4";
            // 
            // _increaseCVorCheckbox
            // 
            resources.ApplyResources(this._increaseCVorCheckbox, "_increaseCVorCheckbox");
            this._increaseCVorCheckbox.Checked = true;
            this._increaseCVorCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this._increaseCVorCheckbox.Marked = false;
            this._increaseCVorCheckbox.MinimumSize = new System.Drawing.Size(20, 20);
            this._increaseCVorCheckbox.Name = "_increaseCVorCheckbox";
            this._increaseCVorCheckbox.CheckedChanged += new System.EventHandler(this._calculationCheckbox_CheckedChanged);
            // 
            // _dsValueTextBox
            // 
            resources.ApplyResources(this._dsValueTextBox, "_dsValueTextBox");
            this._dsValueTextBox.Marked = false;
            this._dsValueTextBox.MinimumSize = new System.Drawing.Size(10, 20);
            this._dsValueTextBox.Name = "_dsValueTextBox";
            this._dsValueTextBox.TextChanged += new System.EventHandler(this._dsValue_TextChanged);
            // 
            // _Cv
            // 
            resources.ApplyResources(this._Cv, "_Cv");
            this._Cv.Marked = false;
            this._Cv.MinimumSize = new System.Drawing.Size(10, 20);
            this._Cv.Name = "_Cv";
            this._Cv.ReadOnly = true;
            // 
            // _cNom
            // 
            resources.ApplyResources(this._cNom, "_cNom");
            this._cNom.Marked = false;
            this._cNom.MinimumSize = new System.Drawing.Size(10, 20);
            this._cNom.Name = "_cNom";
            this._cNom.ReadOnly = true;
            // 
            // _cVorCalculated
            // 
            resources.ApplyResources(this._cVorCalculated, "_cVorCalculated");
            this._cVorCalculated.Marked = false;
            this._cVorCalculated.MinimumSize = new System.Drawing.Size(10, 20);
            this._cVorCalculated.Name = "_cVorCalculated";
            this._cVorCalculated.ReadOnly = true;
            // 
            // _cMinCalculated
            // 
            resources.ApplyResources(this._cMinCalculated, "_cMinCalculated");
            this._cMinCalculated.Marked = false;
            this._cMinCalculated.MinimumSize = new System.Drawing.Size(10, 20);
            this._cMinCalculated.Name = "_cMinCalculated";
            this._cMinCalculated.ReadOnly = true;
            // 
            // _cVorIncreasementTextBox
            // 
            resources.ApplyResources(this._cVorIncreasementTextBox, "_cVorIncreasementTextBox");
            this._cVorIncreasementTextBox.Marked = false;
            this._cVorIncreasementTextBox.MinimumSize = new System.Drawing.Size(10, 20);
            this._cVorIncreasementTextBox.Name = "_cVorIncreasementTextBox";
            this._cVorIncreasementTextBox.TextChanged += new System.EventHandler(this._cVorIncreasement_TextChanged);
            // 
            // _decreaseCVor5CheckBox
            // 
            resources.ApplyResources(this._decreaseCVor5CheckBox, "_decreaseCVor5CheckBox");
            this._decreaseCVor5CheckBox.Marked = false;
            this._decreaseCVor5CheckBox.MinimumSize = new System.Drawing.Size(20, 20);
            this._decreaseCVor5CheckBox.Name = "_decreaseCVor5CheckBox";
            this._decreaseCVor5CheckBox.CheckedChanged += new System.EventHandler(this._calculationCheckbox_CheckedChanged);
            // 
            // _decreaseCMin5CheckBox
            // 
            resources.ApplyResources(this._decreaseCMin5CheckBox, "_decreaseCMin5CheckBox");
            this._decreaseCMin5CheckBox.Marked = false;
            this._decreaseCMin5CheckBox.MinimumSize = new System.Drawing.Size(20, 20);
            this._decreaseCMin5CheckBox.Name = "_decreaseCMin5CheckBox";
            this._decreaseCMin5CheckBox.CheckedChanged += new System.EventHandler(this._calculationCheckbox_CheckedChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Marked = false;
            this.checkBox1.MinimumSize = new System.Drawing.Size(20, 20);
            this.checkBox1.Name = "checkBox1";
            // 
            // expositionClassGroup
            // 
            resources.ApplyResources(this.expositionClassGroup, "expositionClassGroup");
            this.expositionClassGroup.BoxedContainer = false;
            this.expositionClassGroup.Controls.Add(this._concreteStrainButton);
            this.expositionClassGroup.Controls.Add(this._reinforceCorrosionButton);
            this.expositionClassGroup.Controls.Add(this._sumField);
            this.expositionClassGroup.Controls.Add(this._concreteStrainInfoBox);
            this.expositionClassGroup.Controls.Add(this._sumLock);
            this.expositionClassGroup.Controls.Add(this._reinforceCorrosionInfoBox);
            this.expositionClassGroup.Controls.Add(this.label15);
            this.expositionClassGroup.Controls.Add(this.label2);
            this.expositionClassGroup.Controls.Add(this.label1);
            this.expositionClassGroup.Marked = false;
            this.expositionClassGroup.Name = "expositionClassGroup";
            this.expositionClassGroup.TabStop = false;
            // 
            // _concreteStrainButton
            // 
            resources.ApplyResources(this._concreteStrainButton, "_concreteStrainButton");
            this._concreteStrainButton.Icon = Fensarex.Imagery.IconId12X12.Change;
            this._concreteStrainButton.Marked = false;
            this._concreteStrainButton.MinimumSize = new System.Drawing.Size(21, 21);
            this._concreteStrainButton.Name = "_concreteStrainButton";
            this._concreteStrainButton.Click += new System.EventHandler(this._concreteStrainButton_Click);
            // 
            // _reinforceCorrosionButton
            // 
            resources.ApplyResources(this._reinforceCorrosionButton, "_reinforceCorrosionButton");
            this._reinforceCorrosionButton.Icon = Fensarex.Imagery.IconId12X12.Change;
            this._reinforceCorrosionButton.Marked = false;
            this._reinforceCorrosionButton.MinimumSize = new System.Drawing.Size(21, 21);
            this._reinforceCorrosionButton.Name = "_reinforceCorrosionButton";
            this._reinforceCorrosionButton.Click += new System.EventHandler(this.ReinforceCorrosionButton_Click);
            // 
            // _sumField
            // 
            resources.ApplyResources(this._sumField, "_sumField");
            this._sumField.Marked = false;
            this._sumField.MinimumSize = new System.Drawing.Size(10, 20);
            this._sumField.Name = "_sumField";
            this._sumField.TextChanged += new System.EventHandler(this._sumField_TextChanged);
            // 
            // _concreteStrainInfoBox
            // 
            resources.ApplyResources(this._concreteStrainInfoBox, "_concreteStrainInfoBox");
            this._concreteStrainInfoBox.Marked = false;
            this._concreteStrainInfoBox.MinimumSize = new System.Drawing.Size(10, 20);
            this._concreteStrainInfoBox.Name = "_concreteStrainInfoBox";
            this._concreteStrainInfoBox.ReadOnly = true;
            // 
            // _sumLock
            // 
            this._sumLock.Icon = Fensarex.Imagery.IconId12X12.Modellschutz;
            resources.ApplyResources(this._sumLock, "_sumLock");
            this._sumLock.Marked = false;
            this._sumLock.MinimumSize = new System.Drawing.Size(21, 21);
            this._sumLock.Name = "_sumLock";
            this._sumLock.Click += new System.EventHandler(this._sumLock_Click);
            // 
            // _reinforceCorrosionInfoBox
            // 
            resources.ApplyResources(this._reinforceCorrosionInfoBox, "_reinforceCorrosionInfoBox");
            this._reinforceCorrosionInfoBox.Marked = false;
            this._reinforceCorrosionInfoBox.MinimumSize = new System.Drawing.Size(10, 20);
            this._reinforceCorrosionInfoBox.Name = "_reinforceCorrosionInfoBox";
            this._reinforceCorrosionInfoBox.ReadOnly = true;
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.FixedSize = false;
            this.label15.Name = "label15";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.FixedSize = false;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.FixedSize = false;
            this.label1.Name = "label1";
            // 
            // minimumConcreteClassGroupBox
            // 
            resources.ApplyResources(this.minimumConcreteClassGroupBox, "minimumConcreteClassGroupBox");
            this.minimumConcreteClassGroupBox.BoxedContainer = false;
            this.minimumConcreteClassGroupBox.Controls.Add(this.label3);
            this.minimumConcreteClassGroupBox.Controls.Add(this._minConcreteClassPlan);
            this.minimumConcreteClassGroupBox.Controls.Add(this._minConcreteClass2Button);
            this.minimumConcreteClassGroupBox.Controls.Add(this._minConcreteClass2);
            this.minimumConcreteClassGroupBox.Controls.Add(this._minConcreteClass1Button);
            this.minimumConcreteClassGroupBox.Controls.Add(this._minConcreteClass1);
            this.minimumConcreteClassGroupBox.Marked = false;
            this.minimumConcreteClassGroupBox.Name = "minimumConcreteClassGroupBox";
            this.minimumConcreteClassGroupBox.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.FixedSize = false;
            this.label3.Name = "label3";
            // 
            // _minConcreteClassPlan
            // 
            resources.ApplyResources(this._minConcreteClassPlan, "_minConcreteClassPlan");
            this._minConcreteClassPlan.Marked = false;
            this._minConcreteClassPlan.MinimumSize = new System.Drawing.Size(10, 20);
            this._minConcreteClassPlan.Name = "_minConcreteClassPlan";
            this._minConcreteClassPlan.TextChanged += new System.EventHandler(this._minConcreteClassPlan_TextChanged);
            // 
            // _minConcreteClass2Button
            // 
            resources.ApplyResources(this._minConcreteClass2Button, "_minConcreteClass2Button");
            this._minConcreteClass2Button.Icon = Fensarex.Imagery.IconId12X12.Modellschutz;
            this._minConcreteClass2Button.Marked = false;
            this._minConcreteClass2Button.MinimumSize = new System.Drawing.Size(21, 21);
            this._minConcreteClass2Button.Name = "_minConcreteClass2Button";
            this._minConcreteClass2Button.Click += new System.EventHandler(this._minConcreteClass2Button_Click);
            // 
            // _minConcreteClass2
            // 
            resources.ApplyResources(this._minConcreteClass2, "_minConcreteClass2");
            this._minConcreteClass2.Marked = false;
            this._minConcreteClass2.MinimumSize = new System.Drawing.Size(10, 20);
            this._minConcreteClass2.Name = "_minConcreteClass2";
            this._minConcreteClass2.ReadOnly = true;
            // 
            // _minConcreteClass1Button
            // 
            resources.ApplyResources(this._minConcreteClass1Button, "_minConcreteClass1Button");
            this._minConcreteClass1Button.Icon = Fensarex.Imagery.IconId12X12.Modellschutz;
            this._minConcreteClass1Button.Marked = false;
            this._minConcreteClass1Button.MinimumSize = new System.Drawing.Size(21, 21);
            this._minConcreteClass1Button.Name = "_minConcreteClass1Button";
            this._minConcreteClass1Button.Click += new System.EventHandler(this._minConcreteClass1Button_Click);
            // 
            // _minConcreteClass1
            // 
            resources.ApplyResources(this._minConcreteClass1, "_minConcreteClass1");
            this._minConcreteClass1.Marked = false;
            this._minConcreteClass1.MinimumSize = new System.Drawing.Size(10, 20);
            this._minConcreteClass1.Name = "_minConcreteClass1";
            this._minConcreteClass1.ReadOnly = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "ConcreteClassDialog";
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            this.minimumConcreteCoverageGroupBox.ResumeLayout(false);
            this.minimumConcreteCoverageGroupBox.PerformLayout();
            this.expositionClassGroup.ResumeLayout(false);
            this.expositionClassGroup.PerformLayout();
            this.minimumConcreteClassGroupBox.ResumeLayout(false);
            this.minimumConcreteClassGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

    }
}
