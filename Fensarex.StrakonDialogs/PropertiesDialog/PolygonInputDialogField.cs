/*
 * Holds a 2D polygon outline as a properties-dialog field, shows it as a rounded vertex list in a
 * display unit, and hands it to an external slab-element editor. The polygon, the active and
 * passive element strings, a passive offset, thickness and floor datum live on the field.
 * ShowDialog passes them to the stair service, some by ref, and writes material and part type back
 * only when the editor returns true. UpdateElementsFromFile fills the passive elements and offset
 * from a file and derives the active element name. FieldValuesFromData and FieldValuesToData copy
 * vertex coordinates between this field's polygon and a caller's polygon. SetMaterialField and
 * SetPartTypeField must be called before ShowDialog, which reads both fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.Geometry2D;
using Fensarex.StrakonInterfaces.Geometry3D;
using Fensarex.Util;


namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class PolygonInputDialogField : DialogField<string>
    {
        /// <summary>
        /// While the editor is open the getter returns an empty string. The setter marks the field
        /// Changed only when the value differs.
        /// </summary>
        public string ActiveElements { 
            get 
            {
                if (_editingActiveElements)
                    return "";
                return _activeElements; 
            }
            set
            {
                if (_activeElements != value)
                {
                    _activeElements = value;
                    Changed = true;
                }
            }
        } 
        private string _activeElements;
        private bool _editingActiveElements;
        public double Thickness { get; set; }
        public double DatumRawFloor { get; set; }
        public string PassiveElements { get; set; }
        public string NameFlexpart { get; set; }

        Polygon2D _data;
        private Fensarex.Util.Unit _unit;
        Fensarex.Util.Unit _displayedUnit;
        private int _decimalPlaces;
        
        FlexStairGeneralTypeModel _owningStairModel;
        private StrakonMaterialField _materialField;
        private PrefabSettingsModel.PartTypeAdministrationField _partTypeField;

        public void SetMaterialField(StrakonMaterialField materialField)
        {
            _materialField = materialField;
        }

        public void SetPartTypeField(PrefabSettingsModel.PartTypeAdministrationField partTypeField) {
            _partTypeField = partTypeField;
        }

        public PolygonInputDialogField(PropertiesCategory category, string label, string help, Polygon2D data, FlexStairGeneralTypeModel owningStairModel, Unit unit, Unit displayedUnit, int decimalPlaces) : base(category, label, help) {
            _data = data;
            _owningStairModel = owningStairModel;
            _unit = unit;
            _displayedUnit = displayedUnit;
            _decimalPlaces = decimalPlaces;
            _editingActiveElements = false;
        }

        public override object GetValueToDisplay()
        {
            return GetPolygonDescription(_data, _unit, _displayedUnit, _decimalPlaces);
        }

        /// <summary>
        /// converts poly2d to string and rounds to decimal places
        /// </summary>
        public static string GetPolygonDescription(Polygon2D data, Unit unit, Unit displayedUnit, int decimalPlaces)
        {
            // The vertex count always leads the text, and the colon is added only when there are
            // vertices. Units are converted only when both are non-null. For example, with
            // decimalPlaces 1, (1.234, 5) rounds to 1.2 and 5, and points are joined by " ; ".
            string result = string.Format(PolygonInputStrings.PolygonDescription, data.Vertex.Count);
            if (data.Vertex.Count > 0)
                result += ": ";
            var rounded = new List<String>(data.Vertex.Count);
            foreach (var p in data.Vertex)
            {
                double dX = p.X;
                double dY = p.Y;
                if (unit != null && displayedUnit != null)
                {
                    dX = unit.ConvertTo(displayedUnit, dX);
                    dY = unit.ConvertTo(displayedUnit, dY);
                }
                dX = Math.Round(dX, decimalPlaces);
                dY = Math.Round(dY, decimalPlaces);
                rounded.Add(string.Format(PolygonInputStrings.PointFormat, dX, dY));
            }
            result += string.Join(" ; ", rounded);
            return result;
        }

        public override string GetLabelToDisplay(bool useIndentation)
        {
            var result = base.GetLabelToDisplay(useIndentation);
            // The displayed unit wins over the storage unit. No abbreviation is added for
            // Unit.None.
            Unit unit = (_displayedUnit ?? _unit);
            if (unit != Unit.None)
            {
                result = unit.AddAbbreviation(result);
            }
            return result;
        }

        /// <summary>
        /// Passed by ref to the editor, so an offset set by UpdateElementsFromFile or a previous
        /// edit carries into the next dialog call.
        /// </summary>
        Point3D _passiveOffset = new Point3D();
        public override void ShowDialog()
        {
            // Set before the preview and the editor so ActiveElements reads as empty for the whole
            // edit.
            _editingActiveElements = true;
            _owningStairModel.CalcPreview(FlexStairGeneralTypeModel.StairPreviewType.PreviewType_CalcOnly);
            // Material and part type are copied into locals, so the linked fields change only if
            // the editor returns true. _data and _passiveOffset are passed by ref and are not held
            // back that way.
            int materialField = _materialField.Value;
            int partTypeField = _partTypeField.Value;

            var _applicationPtr = _owningStairModel.ApplicationPtr;
            var modalresult = Fensarex.StrakonInterfaces.Services.Stairs.ShowEditSlabElementInCubeDialog(_activeElements, PassiveElements, ref _passiveOffset, DatumRawFloor, Thickness, ref materialField, ref partTypeField, ref _data, _unit.Abbreviation, _applicationPtr);

            if (modalresult)
            {
                Changed = true;
                _materialField.Value = materialField;
                _partTypeField.Value = partTypeField;
            }
            // Cleared whatever the editor returned, so ActiveElements reports its stored value
            // again.
            _editingActiveElements = false;
        }

        public void UpdateElementsFromFile(string smdFileName, double xOffset, double yOffset, double zOffset, Unit offsetUnit) {
            string nlgFileName;
            using (StreamReader sr = new StreamReader(smdFileName)) {
                this.PassiveElements = sr.ReadToEnd();
            }
            _passiveOffset.X = xOffset;
            _passiveOffset.Y = yOffset;
            _passiveOffset.Z = 0;
            // Replacing the unit also changes the conversion in the description and the
            // abbreviation handed to the editor.
            _unit = offsetUnit;
            // ChangeExtension inserts NameFlexpart before the original extension. For example,
            // "slab.smd" with NameFlexpart "_a" becomes "slab._a.smd", which is stored lowercased
            // without its directory.
            nlgFileName = Path.ChangeExtension(smdFileName, NameFlexpart + Path.GetExtension(smdFileName));
            ActiveElements = Path.GetFileName(nlgFileName).ToLowerInvariant(); //will be read in ui thread, when loading activeelement dialog
        }

        public void UpdateModel(PropertiesUpdateReason updateReason)
        {
        }

        internal void FieldValuesFromData(Polygon2D polygonData)
        {
            
            // Trims the field's list to the incoming count, then overwrites the kept points in
            // place and appends copies for extra ones. The list holds the same Point2D objects, so
            // retained points are mutated, not replaced. For example, 4 field vertices and 3
            // incoming ones drop the fourth and overwrite the first three.
            List<Point2D> newValues = _data.Vertex.ToList();
            if (polygonData.Vertex.Count < _data.Vertex.Count)
                newValues.RemoveRange(polygonData.Vertex.Count, _data.Vertex.Count - polygonData.Vertex.Count);
            for (int i = 0; i < polygonData.Vertex.Count; i++)
            {
                var point = polygonData.Vertex[i];
                if (i < newValues.Count)
                {
                    newValues[i].X = point.X;
                    newValues[i].Y = point.Y;
                }
                else {
                    newValues.Add(new Point2D() { X = point.X, Y = point.Y });
                }
            }
            this._data.Vertex = newValues;
        }

        // startpoint = outline[0]
        public Point2D GetStartPoint() {
            // An empty outline yields a fresh origin point that is not stored.
            if (_data.Vertex.Count == 0)
                return new Point2D() { X = 0, Y = 0 };
            // This is the stored instance, so a caller changing it edits the outline directly.
            return _data.Vertex[0];
        }

        public void SetStartPoint(Point2D startPoint) {
            List<Point2D> newValues = _data.Vertex.ToList();
            if (newValues.Count == 0) {
                // On an empty outline the caller's object itself becomes the first vertex.
                newValues.Add(startPoint);
                Changed = true;
            }
            else if (newValues[0].X != startPoint.X || newValues[0].Y != startPoint.Y)
            {
                newValues[0].X = startPoint.X;
                newValues[0].Y = startPoint.Y;
                Changed = true;
            }
            this._data.Vertex = newValues;
        }

        internal void FieldValuesToData(ref Polygon2D polygonData)
        {
            // The reverse of FieldValuesFromData: the caller's list is trimmed or extended to the
            // field's count and its existing points get the field's coordinates.
            List<Point2D> newValues = _data.Vertex.ToList();
            List<Point2D> polyValues = polygonData.Vertex.ToList();
            if (newValues.Count < polyValues.Count)
                polyValues.RemoveRange(newValues.Count, polyValues.Count - newValues.Count);
            for (int i = 0; i < newValues.Count; i++)
            {
                var point = newValues[i];
                if (i < polyValues.Count)
                {
                    polyValues[i].X = point.X;
                    polyValues[i].Y = point.Y;
                }
                else
                {
                    polyValues.Add(new Point2D() { X = point.X, Y = point.Y });
                }
            }
            this._data.Vertex = newValues;
            polygonData.Vertex = polyValues;
        }
    }
}
