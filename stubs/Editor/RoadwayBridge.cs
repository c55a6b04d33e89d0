// Stand-in for the host editor's managed roadway and bridge data (Fensarex.Editor.Roadway, Fensarex.Editor.Bridge:
// C++/CLI wrappers of the native alignment and station-plane model). Plain data; UpdateList chains the
// stations, validate checks the labels. The native alignment geometry and its file formats are not rebuilt.
using System;
using System.Collections.Generic;

namespace Fensarex.Editor.Roadway
{
    public class RoadwayElementErrorInfo
    {
        public int Index { get; set; }
        public int Length { get; set; }
        public int Station { get; set; }
        public int SourceAngle { get; set; }
        public int CurvatureRadius { get; set; }
        public int CurvatureParameter { get; set; }
        public int RightValueInGk { get; set; }
        public int HighValueInGk { get; set; }

        public bool HasErrors()
        {
            return IsError(Length) || IsError(Station) || IsError(SourceAngle) || IsError(CurvatureRadius)
                || IsError(CurvatureParameter) || IsError(RightValueInGk) || IsError(HighValueInGk);
        }

        /// <summary>
        /// Codes from 101 on are warnings.
        /// </summary>
        private static bool IsError(int code)
        {
            return code != 0 && code < 101;
        }
    }

    public class CurvatureRadiusElement
    {
        private double _value;
        private bool _hasRightCurvature;

        public CurvatureRadiusElement(double value)
        {
            _value = value;
        }

        public double uValue() { return _value; }
        public void setCurvatureRadius(double value) { _value = value; }
        public bool hasRightCurvature() { return _hasRightCurvature; }
        public void setHasRightCurvature(bool value) { _hasRightCurvature = value; }
    }

    public class CurvatureParameterElement
    {
        private double _value;
        private bool _hasRisingCurvature;

        public CurvatureParameterElement(double value)
        {
            _value = value;
        }

        public double uValue() { return _value; }
        public void setCurvatureParameter(double value) { _value = value; }
        public bool hasRisingCurvature() { return _hasRisingCurvature; }
        public void setHasRisingCurvature(bool value) { _hasRisingCurvature = value; }
    }

    public abstract class RoadwayElement
    {
        public enum ElementTypes { NotDefined, StraightLine, Arc, Clothoid };
        public enum CoordinateReferenceSystem { FREE, GK2, GK3, GK4, GK5, UTM32, UTM33, DE2003_GK3 };

        protected RoadwayElement(ElementTypes elementType)
        {
            ElementType = elementType;
            ErrorInfo = new RoadwayElementErrorInfo();
        }

        public ElementTypes ElementType { get; private set; }
        public double Length { get; set; }
        public double Station { get; set; }
        public double SourceAngle { get; set; }
        public double RightValueFromInput { get; set; }
        public double HighValueFromInput { get; set; }
        public CoordinateReferenceSystem InputCoordinateFormat { get; set; }
        public RoadwayElementErrorInfo ErrorInfo { get; set; }

        /// <summary>
        /// Each element from the index on starts where the one before it ends.
        /// </summary>
        public static void UpdateList(ref List<RoadwayElement> elements, int index, bool forceSmoothTransitions)
        {
            for (int i = Math.Max(index, 1); i < elements.Count; i++)
                elements[i].Station = elements[i - 1].Station + elements[i - 1].Length;
        }

        /// <summary>
        /// The native editor checks the alignment; the stand-in only numbers the error infos.
        /// </summary>
        public static void CheckList(ref List<RoadwayElement> elements, int index)
        {
            for (int i = 0; i < elements.Count; i++)
            {
                if (elements[i].ErrorInfo == null)
                    elements[i].ErrorInfo = new RoadwayElementErrorInfo();
                elements[i].ErrorInfo.Index = i;
            }
        }

        public static void CalculateHelperData(ref List<RoadwayElement> elements, int index, int count)
        {
        }

        /// <summary>
        /// The native alignment file reader is not rebuilt; null leaves the caller's data as it is.
        /// </summary>
        public static List<RoadwayElement> ReadFromFile(string path, CoordinateReferenceSystem crs)
        {
            return null;
        }

        public static void exportRoadwayElements(string path, ref List<RoadwayElement> elements)
        {
        }
    }

    public class StraightLine : RoadwayElement
    {
        public StraightLine() : base(ElementTypes.StraightLine) { }
    }

    public class Arc : RoadwayElement
    {
        public Arc() : base(ElementTypes.Arc) { }

        public CurvatureRadiusElement CurvatureRadius { get; set; }
    }

    public class Clothoid : RoadwayElement
    {
        public Clothoid() : base(ElementTypes.Clothoid) { }

        public CurvatureRadiusElement CurvatureRadius { get; set; }
        public CurvatureParameterElement CurvatureParameter { get; set; }
    }

    public class GradientElement
    {
        public double Station { get; set; }
        public double StationAtParabolaEnd { get; set; }
    }
}

namespace Fensarex.Editor.Bridge
{
    public class GlobalGuidingCurveDialogData
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public bool IsBridgeMember { get; set; }
    }

    public class StationPlane
    {
        public string Label { get; set; }
        public double Station { get; set; }
        public double Angle { get; set; }
        public double Distance { get; set; }
        public int StationPlaneType { get; set; }
        public string ReferencedLabel { get; set; }
    }

    public class StationPlaneErrorInfo
    {
        public int Label { get; set; }
        public int Station { get; set; }
        public int Angle { get; set; }
        public int Distance { get; set; }

        public bool HasErrors()
        {
            return Label != 0 || Station != 0 || Angle != 0 || Distance != 0;
        }
    }

    public class StationPlaneDialogData
    {
        private const int NotInRange = 1;
        private const int LabelIsRequired = 2;
        private const int LabelIsAlreadyAssigned = 3;
        private const int ReferedLabelIsNotExisting = 6;

        private readonly double _firstStation;
        private readonly double _lastStation;

        public StationPlaneDialogData(double firstStation, double lastStation)
        {
            _firstStation = firstStation;
            _lastStation = lastStation;
            StationPlanes = new List<StationPlane>();
        }

        public List<StationPlane> StationPlanes { get; private set; }

        /// <summary>
        /// A new plane behind the last one, labelled with the next free number.
        /// </summary>
        public StationPlane createNextDefaultObject()
        {
            int n = StationPlanes.Count + 1;
            while (StationPlanes.Exists(p => p.Label == n.ToString()))
                n++;
            double station = StationPlanes.Count > 0 ? StationPlanes[StationPlanes.Count - 1].Station : _firstStation;
            return new StationPlane { Label = n.ToString(), Station = station, ReferencedLabel = "" };
        }

        /// <summary>
        /// The labels a plane may refer to: those of all other planes.
        /// </summary>
        public List<string> referenceLabels(int index)
        {
            var labels = new List<string>();
            for (int i = 0; i < StationPlanes.Count; i++)
                if (i != index && !String.IsNullOrEmpty(StationPlanes[i].Label))
                    labels.Add(StationPlanes[i].Label);
            return labels;
        }

        public StationPlaneErrorInfo validate(int index, bool stationPlaneTypeChanged)
        {
            var info = new StationPlaneErrorInfo();
            StationPlane plane = StationPlanes[index];
            if (String.IsNullOrEmpty(plane.Label))
                info.Label = LabelIsRequired;
            else if (StationPlanes.Exists(p => p != plane && p.Label == plane.Label))
                info.Label = LabelIsAlreadyAssigned;
            if (plane.Station < _firstStation || plane.Station > _lastStation)
                info.Station = NotInRange;
            if (!String.IsNullOrEmpty(plane.ReferencedLabel) && !referenceLabels(index).Contains(plane.ReferencedLabel))
                info.Distance = ReferedLabelIsNotExisting;
            return info;
        }

        /// <summary>
        /// Keeps the planes in station order.
        /// </summary>
        public void update(int index, bool stationPlaneTypeChanged)
        {
            StationPlanes.Sort((a, b) => a.Station.CompareTo(b.Station));
        }
    }
}
