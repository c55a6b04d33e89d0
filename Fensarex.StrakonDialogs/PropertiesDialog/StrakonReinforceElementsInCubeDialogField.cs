using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Imagery;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.Util;
using Fensarex.Editor;
using Fensarex.StrakonInterfaces.Geometry3D;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Services = Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// Field for a stair part's additional reinforcement elements, edited through an external cube
    /// dialog; the grid shows only whether any elements exist.
    /// </summary>
    public class StrakonReinforceElementsInCubeDialogField : TextWithFavoritesAndActionsField
    {
        private FileType _fileType;
        private FlexStairGeneralTypeModel _owningStairModel;
        private string _reinforcementElements;
        private bool _editingReinforcementElements;
        private int _countReinforcementElements;
        private string _passiveElements;
        Point3D offset = new Point3D();
        private Unit _unit;
        string _nameFlexpart;

        public StrakonReinforceElementsInCubeDialogField(PropertiesCategory category, string label, string help, FileType fileType, FlexStairGeneralTypeModel owningStairModel, string nameFlexpartToReinforce) : base(category, label, help, (IList<ActionDescriptor>)null)
        {
            _fileType = fileType;
            _reinforcementElements = "";
            _passiveElements = "";
            _owningStairModel = owningStairModel;
            _editingReinforcementElements = false;
            _nameFlexpart = nameFlexpartToReinforce
;

            ActionDescriptors = new[]
            {
                new ActionDescriptor(IconId12X12.ThreeDots, new EventHandler(EventHandlerStrakonReinforceElementsInCubeDialogField))
                
            };
            
        }

        public string ReinforcementElements
        {
            // While the cube dialog is open the getter reports an empty string, so reads during
            // the dialog never see a half-edited value.
            get { return _editingReinforcementElements ? "" : _reinforcementElements; }
            set
            {
                if (_reinforcementElements != value)
                {
                    _reinforcementElements = value;
                    Changed = true;
                }
            }
        }

        public int CountReinforcementElements
        {
            // Reports zero while editing, so the display reads "no elements" until the dialog
            // returns.
            get { return _editingReinforcementElements ? 0 : _countReinforcementElements; }
            set
            {
                if (_countReinforcementElements != value)
                {
                    _countReinforcementElements = value;
                    Changed = true;
                }
            }
        }

        public string PassiveElements
        {
            get { return _passiveElements; }
            set
            {
                _passiveElements = value;
            }
        }

        /// <summary>
        /// Does nothing without a valid application pointer. The editing flag is set before the
        /// preview is calculated, so anything read during that calculation gets the empty values.
        /// </summary>
        public void EventHandlerStrakonReinforceElementsInCubeDialogField(object sender, EventArgs ea)
        {
            if (!_owningStairModel.HasValidApplicationPtr(true))
            {
                return;
            }

            _editingReinforcementElements = true;
            try
            {
                _owningStairModel.CalcPreview(FlexStairGeneralTypeModel.StairPreviewType.PreviewType_CalcOnly);
                // The dialog writes the backing fields directly through ref, so the property
                // setters and their change checks are bypassed; Changed is set here only when the
                // dialog reports success.
                if (Services.Stairs.ShowReinforceElementsInCubeDialog(ref _reinforcementElements, ref _countReinforcementElements, _nameFlexpart, _passiveElements, ref offset, _unit.Abbreviation, _owningStairModel.ApplicationPtr))
                {
                    Changed = true;
                }
            }
            finally
            {
                // The editing flag is cleared on every return, including when the preview or
                // dialog call throws.
                _editingReinforcementElements = false;
            }
        }

        public override object GetValueToDisplay()
        {
            if (CountReinforcementElements > 0)
            {
                return StrakonFieldsStrings.ContainsElements;
            }
            else
            {
                return StrakonFieldsStrings.ContainsNoElements;
            }
        }

        public void UpdateElementsFromFile(string smdFileName, double xOffset, double yOffset, double zOffset, Unit offsetUnit)
        {
            // Reads the whole file as text into PassiveElements; a missing or unreadable file
            // throws before the offset and unit change.
            using (StreamReader sr = new StreamReader(smdFileName))
            {
                PassiveElements = sr.ReadToEnd();
            }
            // The offset is kept together with the unit it was given in, and the unit's
            // abbreviation is passed to the dialog.
            offset.X = xOffset;
            offset.Y = yOffset;
            offset.Z = zOffset;
            _unit = offsetUnit;
        }

        internal void FieldValuesFromData(StairReinforcementData data)
        {
            ReinforcementElements = data.AdditionalElements.Elements;
            CountReinforcementElements = data.AdditionalElements.CountElements;
        }

        internal void FieldValuesToData(ref StairReinforcementData data)
        {
            data.AdditionalElements.Elements = ReinforcementElements;
            data.AdditionalElements.CountElements = CountReinforcementElements;
        }
    }
}
