/*
 * A field that holds a stair's additional elements as text, together with a count and face surface
 * qualities, and edits them through a stairs service dialog started from its action button.
 * UpdateElementsFromFile supplies the passive elements, offset and unit that the dialog receives.
 * Before the dialog opens, the owning stair model is checked for an application pointer and runs a
 * calculation-only preview. FieldValuesFromData and FieldValuesToData copy values through the
 * properties, so both the editing flag and change tracking apply.
 */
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
    public class StrakonPropertiesElementsInCubeDialogField : TextWithFavoritesAndActionsField
    {
        private FileType _fileType;
        private FlexStairGeneralTypeModel _owningStairModel;
        private string _propertiesElements;
        /// <summary>
        /// True only while the action handler runs. During that time the getters report an empty
        /// string, a zero count and a new empty quality list, so any read made in that span gets no
        /// elements.
        /// </summary>
        private bool _editingPropertiesElements;
        private int _countPropertiesElements;
        private FaceIdSurfaceQualityList _faceIdSurfaceQualities;
        private string _passiveElements;
        /// <summary>
        /// Passed by reference to the dialog call, so it can come back changed; otherwise it is set
        /// from UpdateElementsFromFile.
        /// </summary>
        Point3D offset = new Point3D();
        /// <summary>
        /// The action handler reads this as _unit.Abbreviation, but it is set only in
        /// UpdateElementsFromFile, so that method has to run first.
        /// </summary>
        private Unit _unit;
        string _nameFlexpart;

        public StrakonPropertiesElementsInCubeDialogField(PropertiesCategory category, string label, string help, FileType fileType, FlexStairGeneralTypeModel owningStairModel, string nameFlexpartToEdit) : base(category, label, help, (IList<ActionDescriptor>)null)
        {
            _fileType = fileType;
            _propertiesElements = "";
            _passiveElements = "";
            _owningStairModel = owningStairModel;
            _editingPropertiesElements = false;
            _nameFlexpart = nameFlexpartToEdit;

            ActionDescriptors = new[]
            {
                new ActionDescriptor(IconId12X12.ThreeDots, new EventHandler(EventHandlerStrakonPropertiesElementsInCubeDialogField))
                
            };
            
        }

        public string PropertiesElements
        {
            get { return _editingPropertiesElements ? "" : _propertiesElements; }
            set
            {
                // Setting a different string marks the field changed; setting the same one does
                // not.
                if (_propertiesElements != value)
                {
                    _propertiesElements = value;
                    Changed = true;
                }
            }
        }

        public int CountPropertiesElements
        {
            get { return _editingPropertiesElements ? 0 : _countPropertiesElements; }
            set
            {
                if (_countPropertiesElements != value)
                {
                    _countPropertiesElements = value;
                    Changed = true;
                }
            }
        }

        public FaceIdSurfaceQualityList FaceIdSurfaceQualityList
        {
            get { return _editingPropertiesElements ? new FaceIdSurfaceQualityList() : _faceIdSurfaceQualities; }
            set
            {
                // Unlike the element and count setters, this one does not mark the field changed.
                _faceIdSurfaceQualities = value;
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

        public void EventHandlerStrakonPropertiesElementsInCubeDialogField(object sender, EventArgs ea)
        {
            // If the owning model reports no valid application pointer, the handler returns
            // without touching the field.
            if (!_owningStairModel.HasValidApplicationPtr(true))
            {
                return;
            }

            _editingPropertiesElements = true;
            try
            {
                _owningStairModel.CalcPreview(FlexStairGeneralTypeModel.StairPreviewType.PreviewType_CalcOnly);
                // The backing fields are passed by reference, bypassing the setters, so Changed is
                // set only when the call returns true.
                if (Services.Stairs.ShowPropertiesElementsInCubeDialog(ref _propertiesElements, ref _countPropertiesElements, ref _faceIdSurfaceQualities,  _nameFlexpart, _passiveElements, ref offset, _unit.Abbreviation, _owningStairModel.ApplicationPtr))
                {
                    Changed = true;
                }
            }
            finally
            {
                // The flag is cleared even if the preview or the dialog call throws.
                _editingPropertiesElements = false;
            }
        }

        public override object GetValueToDisplay()
        {
            // This goes through the getter, so while editing the no-elements text is shown.
            if (CountPropertiesElements > 0)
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
            // The whole file becomes PassiveElements. If opening or reading throws, the offset and
            // unit keep their old values.
            using (StreamReader sr = new StreamReader(smdFileName))
            {
                PassiveElements = sr.ReadToEnd();
              
            }
            offset.X = xOffset;
            offset.Y = yOffset;
            offset.Z = zOffset;
            _unit = offsetUnit;
        }

        internal void FieldValuesFromData(StairPropertiesAssignmentData data)
        {
            // Assigning through the setters marks the field changed whenever the elements or the
            // count differ from what it held.
            PropertiesElements = data.AdditionalElements.Elements;
            CountPropertiesElements = data.AdditionalElements.CountElements;
            FaceIdSurfaceQualityList = data.FaceSurfaceQualities;
        }

        internal void FieldValuesToData(ref StairPropertiesAssignmentData data)
        {
            // Values are read through the getters, so during editing empty values would be
            // written.
            data.AdditionalElements.Elements = PropertiesElements;
            data.AdditionalElements.CountElements = CountPropertiesElements;
            data.FaceSurfaceQualities = FaceIdSurfaceQualityList;
        }
    }
}
