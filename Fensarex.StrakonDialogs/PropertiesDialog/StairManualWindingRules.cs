/*
 * Drives a properties dialog for manual stair winding, with one left/right pair of measurement
 * fields per tread, a read-only riser count and read-only left and right sums. ShowDialog builds
 * the model: its constructor sets up the fixed fields through Fill, then FieldValuesFromData
 * creates or reuses a TreadFieldSet per tread of the data. On OK, FieldValuesToData writes the
 * tread values back. UpdateModel recomputes both sums on each update. Each tread set reaches the
 * model through its category's Model, so copy and paste share the single _currentTreadForCopy
 * buffer. Root actions load a template, save the values to a file, or rotate the values among the
 * treads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Imagery;
using Fensarex.Util;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DialogConfiguration;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// Groups one tread's left and right fields under their own category, and hands copy and paste
    /// on to the model that owns that category.
    /// </summary>
    public class TreadFieldSet
    {
        public PropertiesCategory Category;
        public MeasurementField Left;
        public MeasurementField Right;
        Unit _unit;
        Unit _displayedUnit;
        int _decimalPlaces;
        string _lineOfDefinition; // "rightSideLeftGoing", "leftGoingRightSide", "leftSideRightGoing", "rightGoingLeftSide"

        public string GetValueToDisplay()
        {
            // Shows both values, left first, for example "250, 310" when the fields display those
            // numbers.
            return String.Format("{0}, {1}",
              Left.GetValueToDisplay(),
              Right.GetValueToDisplay());
        }

        public TreadFieldSet(PropertiesCategory parentCategory,
          string caption,
          string helptext,
          Unit unit,
          Unit displayedUnit,
          int decimalPlaces,
          string lineOfDefinition) 
        {
            _unit = unit;
            _displayedUnit = displayedUnit;
            _decimalPlaces = decimalPlaces;
            _lineOfDefinition = lineOfDefinition;

            string leftCaption = StairSettingsStrings.WindingMethodManualTreadLeft;
            string rightCaption = StairSettingsStrings.WindingMethodManualTreadRight;
            // Only these two values change a caption: the side named with "Going" gets the
            // chord-along-going-line note. Any other string, including "rightSideLeftGoing" and
            // "rightGoingLeftSide", leaves both captions plain.
            if (lineOfDefinition == "leftSideRightGoing")
            {
                rightCaption = String.Format("{0}, {1}", StairSettingsStrings.WindingMethodManualTreadRight, StairSettingsStrings.ChordAlongGoingLine);
            }
            else if (lineOfDefinition == "leftGoingRightSide")
            {
                leftCaption = String.Format("{0}, {1}", StairSettingsStrings.WindingMethodManualTreadLeft, StairSettingsStrings.ChordAlongGoingLine);
            }

            // The category is created before the fields so that both fields are attached to it.
            Category = new PropertiesCategory(parentCategory,
              caption,
              helptext);
            Left = new MeasurementField(Category, leftCaption, StairSettingsStrings.WindingMethodManualTreadHelp);
            Right = new MeasurementField(Category, rightCaption, StairSettingsStrings.WindingMethodManualTreadHelp);
            // Only Left's current settings are compared, but each override goes to both fields so
            // the pair stays alike. A null unit keeps the field defaults, and so do zero or
            // negative decimal places.
            if (_unit != null && _unit != Left.Unit)
            {
                Left.WithUnit(_unit);
                Right.WithUnit(_unit);
            }
            if (_displayedUnit != null && _displayedUnit != Left.DisplayedUnit)
            {
                Left.WithDisplayedUnit(_displayedUnit);
                Right.WithDisplayedUnit(_displayedUnit);
            }
            if (_decimalPlaces > 0 && _decimalPlaces != Left.DecimalPlaces)
            {
                Left.WithDecimalPlaces(_decimalPlaces);
                Right.WithDecimalPlaces(_decimalPlaces);
            }
        }

        public void ActionCopyTread()
        {
            // Category.Model is cast directly, so a model of another type would throw; a null
            // model does nothing.
            StairManualWindingRules data = (StairManualWindingRules)Category.Model;
            if (data != null)
            {
                data.ActionCopyTread(this);
            }
        }

        public void ActionPasteTread()
        {
            StairManualWindingRules data = (StairManualWindingRules)Category.Model;
            if (data != null)
            {
                data.ActionPasteTread(this);
            }
        }
    }

    /// <summary>
    /// Model behind the manual-winding dialog; the Treads list grows and shrinks with the data,
    /// while the sum and count fields are fixed.
    /// </summary>
    public class StairManualWindingRules : StrakonPropertiesModel
    {
        public NumberField AmountSteps;
        private NumberField SumLeft;
        private NumberField SumRight;
        private BoolField AppliesToFinishedEdges;

        /// <summary>
        /// Set from the data's tread count in the constructor and again in FieldValuesFromData.
        /// </summary>
        private int _amountTreads = 0; // number of tread-fields
        private Unit _unit;
        private Unit _displayedUnit;
        private int _decimalPlaces;
        private PropertiesCategory _rootCategory;
        bool _ownedByStandardForm;
        private string _lineOfDefinition;
        /// <summary>
        /// Holds a reference to the source tread set, not a copy of its values. Paste therefore
        /// reads the values as they are at paste time: copy tread 2 at 250, edit it to 260, paste,
        /// and the target gets 260.
        /// </summary>
        private TreadFieldSet _currentTreadForCopy;

        /// <summary>
        /// Index i holds tread number i + 1; the move, paste and write-back methods all rely on
        /// this order.
        /// </summary>
        public List<TreadFieldSet> Treads = new List<TreadFieldSet>();

        public StairManualWindingRules(StairWindingMethodManualData data,
          Unit unit,
          Unit displayedUnit,
          int decimalPlaces,
          bool ownedByStandardForm,
          string lineOfDefinition,
          bool appliesToFinishedEdges)
        {
            // These must be set before Fill, which reads the units, the decimal places and the
            // ownership flag.
            OwnedByStandardForm = ownedByStandardForm;
            _unit = unit;
            _displayedUnit = displayedUnit;
            _decimalPlaces = decimalPlaces;
            _lineOfDefinition = lineOfDefinition;
            _amountTreads = data.Treads.Count;

            // this creates the fields in the Gui
            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);
            // Fill must run first, because FieldValuesFromData writes AmountSteps and
            // AppliesToFinishedEdges and attaches the tread categories to _rootCategory.
            Fill(builder);

            // this writes the fields
            FieldValuesFromData(data, appliesToFinishedEdges);

        }

        string InitialFileName()
        {
            return StairSettingsStrings.WindingMethodManualInitialFileName;
        }

        string FileExtension()
        {
            return "stw";
        }

        public void ActionSaveAs()
        {
            StairWindingMethodManualData modelData = new StairWindingMethodManualData();
            // Only the tread values go to the file; the finished-edges flag returned here is
            // dropped.
            bool unused = false; // irrelevant here, even if this is not owned by standard form
            this.FieldValuesToData(ref modelData, ref unused);
            // Builds the suggested file name from the initial name with the extension "stw",
            // without any directory part.
            string file = Path.GetFileName(Path.ChangeExtension(InitialFileName(), FileExtension()));
            string initialFile = Services.Strakon.GetDirectory(Path.Combine("elements-construction", "stairs", file), (int)StrakonDrive.WorkingCopy, false, false);
            // The directory is created so that the save dialog can start in it.
            Directory.CreateDirectory(Path.GetDirectoryName(initialFile));
            if (FileDialogUtils.ShowSaveFileDialog(StairSettingsStrings.WindingMethodManualFileFilter,
              ref initialFile))
            {
                Services.Stairs.WriteStairWMManualData(ref modelData, initialFile);
            }
        }

        public void ActionOpenTemplate()
        {
            string file = Path.GetFileName(Path.ChangeExtension(InitialFileName(), FileExtension()));
            string initialFile = Services.Strakon.GetDirectory(Path.Combine("elements-construction", "stairs"), (int)StrakonDrive.WorkingCopy, false, false);
            Directory.CreateDirectory(Path.GetDirectoryName(initialFile));
            string filter = string.Join("|", new string[] {
              StairSettingsStrings.WindingMethodManualFileFilter,
              StairSettingsStrings.WindingMethodExcelFileFilter});
            // The dialog reopens after each failed read and shows an error in between. It ends
            // when the user cancels or when a read succeeds.
            while (FileDialogUtils.ShowOpenFileDialog(StairSettingsStrings.OpenTemplate,
              ref initialFile,
              filter,
              1))
            {
                StairWindingMethodManualData tempData = new StairWindingMethodManualData();
                if (Services.Stairs.ReadStairWMManualData(ref tempData, initialFile))
                {
                    // Copies only as many treads as both sides have; the tread count never
                    // changes. A 5-tread template on a 3-tread dialog fills treads 1 to 3, and a
                    // 2-tread template leaves treads 3 and up as they were.
                    for (int i = 0; i < tempData.Treads.Count && i < Treads.Count; i++)
                    {
                        Treads[i].Left.Value = tempData.Treads[i].Left;
                        Treads[i].Right.Value = tempData.Treads[i].Right;
                    }
                    return;
                }
                MessageBox.Show(StairSettingsStrings.ErrorReadingData);
            }
        }

        public void ActionMoveUp()
        {
            // Rotates the values one place toward the first tread, and the first moves to the end:
            // [a, b, c] becomes [b, c, a]. At least one tread must exist, because Treads[0] is
            // read first.
            double tempLeft = Treads[0].Left.Value;
            double tempRight = Treads[0].Right.Value;
            for (int i = 1; i < Treads.Count; i++)
            {
                Treads[i - 1].Left.Value = Treads[i].Left.Value;
                Treads[i - 1].Right.Value = Treads[i].Right.Value;
            }
            Treads[Treads.Count - 1].Left.Value = tempLeft;
            Treads[Treads.Count - 1].Right.Value = tempRight;
        }

        public void ActionMoveDown()
        {
            // Rotates the values the other way: [a, b, c] becomes [c, a, b]. The loop runs from
            // the end so that each value is read before it is overwritten.
            double tempLeft = Treads[Treads.Count - 1].Left.Value;
            double tempRight = Treads[Treads.Count - 1].Right.Value;
            for (int i = Treads.Count - 1; i > 0; i--)
            {
                Treads[i].Left.Value = Treads[i - 1].Left.Value;
                Treads[i].Right.Value = Treads[i - 1].Right.Value;
            }
            Treads[0].Left.Value = tempLeft;
            Treads[0].Right.Value = tempRight;
        }

        protected override void InitializeRootActionGroups()
        {
            base.InitializeRootActionGroups();
            // The base groups are set up first, then group 1 is replaced as a whole by these four
            // actions.
            this.RootActionsGroup1 = new List<BasicRootActionDescriptor>()
                {
                  new RootActionDescriptorDirectcall(IconId16X16.Downloads,
                     new Action(ActionOpenTemplate))
                  {
                    HelpText = StairSettingsStrings.OpenTemplate
                  },
                  new RootActionDescriptorDirectcall(IconId16X16.SaveAs,
                     new Action(ActionSaveAs))
                  {
                    HelpText = StairSettingsStrings.SaveAs
                  },
                  new RootActionDescriptorDirectcall(IconId16X16.SortUp,
                     new Action(ActionMoveUp))
                  {
                    HelpText = StairSettingsStrings.MoveTreadUp
                  },
                  new RootActionDescriptorDirectcall(IconId16X16.SortDown,
                     new Action(ActionMoveDown))
                  {
                    HelpText = StairSettingsStrings.MoveTreadDown
                  }
            };
        }

        internal void Fill(StrakonPropertiesModelBuilder builder)
        {
            // The root category is kept so that tread categories created later can be attached
            // under it.
            _rootCategory =
              builder.RootCategory(
                StairSettingsStrings.WindingMethodManual,
                StairSettingsStrings.WindingRuleEvoluteHelp);
            // Shows the tread count only; it is written in FieldValuesFromData, and the user
            // cannot edit it.
            builder.NumberField(out AmountSteps,
                                StairSettingsStrings.AmountRisers,
                                StairSettingsStrings.AmountRisersHelp)
                   .WithDecimalPlaces(0)
                   .WithEnabled(false);
            // The sum fields use the same unit, displayed unit and decimal places as the tread
            // fields, so the totals read the same way.
            builder.NumberField(out SumLeft,
                                StairSettingsStrings.WindingMethodManualTreadLeftSumEntries,
                                StairSettingsStrings.WindingMethodManualTreadLeftSumEntriesHelp)
                    .WithEnabled(false)
                    .WithUnit(_unit)
                    .WithDisplayedUnit(_displayedUnit)
                    .WithDecimalPlaces(_decimalPlaces);
            builder.NumberField(out SumRight,
                                StairSettingsStrings.WindingMethodManualTreadRightSumEntries,
                                StairSettingsStrings.WindingMethodManualTreadRightSumEntriesHelp)
                    .WithEnabled(false)
                    .WithUnit(_unit)
                    .WithDisplayedUnit(_displayedUnit)
                    .WithDecimalPlaces(_decimalPlaces);
            builder.BoolField(out AppliesToFinishedEdges,
                                StairSettingsStrings.WindingRulesAppliesToFinishedEdges,
                                StairSettingsStrings.WindingRulesAppliesToFinishedEdgesHelp);
            // Under a standard form the flag cannot be edited, and UpdateModel keeps forcing it to
            // false.
            AppliesToFinishedEdges.Enabled = !_ownedByStandardForm;
            // the treads will be added later, as we may have to adjust the number of tread-fields
        }

        /// <summary>
        /// Returns true at Ok
        /// </summary>
        internal static bool ShowDialog(ref StairWindingMethodManualData data,
          Unit unit,
          Unit displayedUnit,
          int decimalPlaces,
          bool ownedByStandardForm,
          string lineOfDefinition, // "rightSideLeftGoing", "leftGoingRightSide", "leftSideRightGoing", "rightGoingLeftSide"
          ref bool appliesToFinishedEdges)
       {
            // The caption depends on whether a standard form owns the dialog.
            string caption = StairSettingsStrings.WindingRuleManual;
            if (ownedByStandardForm) caption = StairSettingsStrings.StdFormManualWinding;
            StairManualWindingRules model = new StairManualWindingRules(data, unit, displayedUnit, decimalPlaces, ownedByStandardForm, lineOfDefinition, appliesToFinishedEdges);
            bool result = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure,
                                                             model,
                                                             caption,
                                                             "FlexStairManualWindingRulesDialog",
                                                             false) == DialogResult.OK;
            // Data and flag change only on OK; on cancel both ref arguments keep the caller's
            // values.
            if (result)
            {
                model.FieldValuesToData(ref data, ref appliesToFinishedEdges);
            }
            return result;
        }

        /// <summary>
        /// Resizes Treads to the given count. Growing from 3 to 5 adds sets numbered 4 and 5;
        /// shrinking drops sets from the end. Sets created here get no copy or paste actions.
        /// </summary>
        internal void UpdateAmountTreadFields(int amountTreads)
        {
            // add the desired ammount of tread-fields
            while (amountTreads > Treads.Count)
            {
                int treadNo = Treads.Count + 1;
                string treadNoStr = String.Format(StairSettingsStrings.WindingMethodManualTreadNumbered, treadNo);

                TreadFieldSet fields = new TreadFieldSet(
                    _rootCategory,
                    treadNoStr,
                    StairSettingsStrings.WindingMethodManualTreadNumberedHelp,
                    _unit,
                    _displayedUnit,
                    _decimalPlaces,
                    _lineOfDefinition);
                Treads.Add(fields);
            }
            // remove unused tread-fields
            if (Treads.Count > amountTreads)
            {
                Treads.RemoveRange(amountTreads, Treads.Count - amountTreads);
            }
        }

        internal void FieldValuesFromData(StairWindingMethodManualData data,
                                          bool appliesToFinishedEdges)
       {
            // The data decides the count: existing sets are reused by index, missing ones are
            // created and extra ones are cut off after the loop.
            _amountTreads = data.Treads.Count;
            AmountSteps.Value = _amountTreads;
            for (int i = 0; i < _amountTreads; i++)
            {
                int treadNo = i + 1;
                string treadNoStr = String.Format(StairSettingsStrings.WindingMethodManualTreadNumbered, treadNo);

                TreadFieldSet fields = null;
                if (Treads.Count > i)
                {
                    fields = Treads[i];
                }
                else
                {
                   fields = new TreadFieldSet(
                     _rootCategory,
                     treadNoStr,
                     StairSettingsStrings.WindingMethodManualTreadNumberedHelp,
                     _unit,
                     _displayedUnit,
                     _decimalPlaces,
                     _lineOfDefinition);
                    Treads.Add(fields);
                }
                // Values are written into reused sets as well, so earlier input is overwritten by
                // the data.
                fields.Left.Value = data.Treads[i].Left;
                fields.Right.Value = data.Treads[i].Right;
                // Copy and paste buttons are attached only when no standard form owns the dialog,
                // and on every call for every set, reused ones included.
                if (!OwnedByStandardForm)
                {
                    CategoryActionDescriptor copyAction = new CategoryActionDescriptor(
                       IconId12X12.Copy,
                       fields.ActionCopyTread)
                    {
                        Enabled = true,
                        HelpText = StairSettingsStrings.WindingMethodManualCopyTread
                    };

                    CategoryActionDescriptor pasteAction = new CategoryActionDescriptor(
                       IconId12X12.Paste,
                       fields.ActionPasteTread)
                    {
                        Enabled = true,
                        HelpText = StairSettingsStrings.WindingMethodManualPasteTread
                    };

                    fields.Category.WithActionDescriptors(new CategoryActionDescriptor[] { copyAction, pasteAction });
                }
            }
            // shorten the fields if there are too many
            if (Treads.Count > _amountTreads)
            {
                Treads.RemoveRange(_amountTreads, Treads.Count - _amountTreads);
            }
            AppliesToFinishedEdges.Value = appliesToFinishedEdges;
        }

        public bool OwnedByStandardForm { get { return _ownedByStandardForm; } set { _ownedByStandardForm = value; } }

        public void ActionCopyTread(TreadFieldSet source)
        {
            _currentTreadForCopy = source;
        }

        public void ActionPasteTread(TreadFieldSet target)
        {
            // Pasting before any copy leaves the target unchanged.
            if (_currentTreadForCopy != null)
            {
                target.Left.Value = _currentTreadForCopy.Left.Value;
                target.Right.Value = _currentTreadForCopy.Right.Value;
            }
        }

        internal void FieldValuesToData(ref StairWindingMethodManualData data, ref bool appliesToFinishedEdges)
        {
            // Existing tread entries are kept and only their Left and Right are overwritten, so
            // any other data they hold stays as it was. The list is padded with new entries or cut
            // to the field count: 4 data entries and 3 tread sets give 3 entries.
            List<StairWindingMethodManualTreadData> treadData = data.Treads.ToList();
            while (treadData.Count < Treads.Count)
            {
                treadData.Add(new StairWindingMethodManualTreadData());
            }
            // remove unused tread-fields
            if (treadData.Count > Treads.Count)
            {
                treadData.RemoveRange(Treads.Count, treadData.Count - Treads.Count);
            }
            for (int i = 0; i < treadData.Count; i++)
            {
                TreadFieldSet tread = Treads[i];
                treadData[i].Left = tread.Left.Value;
                treadData[i].Right = tread.Right.Value;
            }
            // The rebuilt list replaces data.Treads, so the caller sees the new count.
            data.Treads = treadData;
            appliesToFinishedEdges = AppliesToFinishedEdges.Value;
        }

        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            // Sums all tread values on each update. Left values 250, 260 and 270 give SumLeft 780;
            // with no treads both sums are 0.
            double left = 0;
            double right = 0;
            for (int i = 0; i < Treads.Count; i++)
            {
                left += Treads[i].Left.Value;
                right += Treads[i].Right.Value;
            }
            SumLeft.Value = left;
            SumRight.Value = right;
            if (OwnedByStandardForm)
            {
                // Resets the flag on every update, so a standard-form owner always gets false
                // back.
                AppliesToFinishedEdges.Value = false;
            }
        }
    }
}
