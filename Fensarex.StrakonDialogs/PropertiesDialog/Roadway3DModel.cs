/*
 * Builds a properties-dialog model for editing a 3D roadway axis. It holds the coordinate system,
 * decimal places, a smooth-transition flag, a first/last station range, and a name and
 * description, plus action fields that open separate roadway and gradient data dialogs. The static
 * ShowDialog copies the caller's data into a new model, loads stored decimal places through the
 * nested value mapper and shows the dialog. On OK it writes the edited values and element lists
 * back to the caller. After every sub-dialog, the station fields are clamped to the range that
 * both element lists cover.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Editor.Roadway;
using System;
using System.Collections.Generic;
using System.IO;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class Roadway3DModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Holds the option value from GetCoordinateSystemsOptions: 0 is free input, 1–4 are
        /// Gauss-Krüger zones 2–5, and 5–6 are UTM zones 32 and 33. CoordSystemToCrs and
        /// CrsToCoordSystem depend on this numbering.
        /// </summary>
        private ListField<int> CoordSystem;
        private NumberField DecimalPlaces;
        private BoolField ForceSmoothTransistions;
        private TypedActionField<string> InputRoadway;
        private TypedActionField<string> InputGradient;
        private NumberField FirstStation;
        private NumberField LastStation;
        private TextField Name;
        private TextField Description;

        /// <summary>
        /// Working copies of the element lists. ShowDialog creates them before the dialog opens;
        /// the null checks elsewhere cover a model used without ShowDialog.
        /// </summary>
        private List<RoadwayElement> _roadwayElements;
        private List<GradientElement> _gradientElements;

        public Roadway3DModel()
        {
            InitFields();
        }

        #region Fields

        private void InitFields()
        {
            // Runs from the constructor, so every field below is assigned by the builder before
            // ShowDialog or any handler reads it.
            var r = new StrakonPropertiesModelBuilder(this);

            r.RootCategory(Roadway3DStrings.BasicSettings);
            r.ListField(out CoordSystem, Roadway3DStrings.CoordinateSystem, Roadway3DStrings.CoordinateSystemHelp, GetCoordinateSystemsOptions());
            // The 0–20 range keeps the later (ushort) casts of this value within bounds.
            r.NumberField(out DecimalPlaces, Roadway3DStrings.DecimalPlaces, Roadway3DStrings.DecimalPlacesHelp)
                .WithRange(0, 20);
            r.BoolField(out ForceSmoothTransistions, Roadway3DStrings.ForceSmoothTransistions, Roadway3DStrings.ForceSmoothTransistionsHelp);

            r.NumberField(out FirstStation, Roadway3DStrings.FirstStation, Roadway3DStrings.FirstStationHelp)
                .WithDecimalPlaces(5);
            r.NumberField(out LastStation, Roadway3DStrings.LastStation, Roadway3DStrings.LastStationHelp)
                .WithDecimalPlaces(5);

            // Each action field's Value only carries a status text, available or not available.
            // The handler passed here opens the matching data dialog.
            r.TypedActionField(out InputRoadway, Roadway3DStrings.InputRoadway, Roadway3DStrings.InputRoadwayHelp, ShowRoadwayDialog);
            r.TypedActionField(out InputGradient, Roadway3DStrings.InputGradient, Roadway3DStrings.InputGradientHelp, ShowGradientDialog);

            r.TextField(out Name, Strings.Name, Strings.Name);
            r.TextField(out Description, Strings.Description, Strings.Description);
        }

        private ListFieldOptions<int> GetCoordinateSystemsOptions()
        {
            var result = new ListFieldOptions<int>();
            // The third argument is the value stored in CoordSystem, and it must match the switch
            // cases in both conversion methods.
            result.Add(Roadway3DStrings.FreeInput, null, 0);
            result.Add(Roadway3DStrings.GaussKruegerZone + " 2", null, 1);
            result.Add(Roadway3DStrings.GaussKruegerZone + " 3", null, 2);
            result.Add(Roadway3DStrings.GaussKruegerZone + " 4", null, 3);
            result.Add(Roadway3DStrings.GaussKruegerZone + " 5", null, 4);
            result.Add(Roadway3DStrings.UTMZone + " 32", null, 5);
            result.Add(Roadway3DStrings.UTMZone + " 33", null, 6);
            return result;
        }
        #endregion

        #region Events

        /// <summary>
        /// Acts only when the coordinate system field changed and roadway elements exist. Every
        /// element gets the newly selected CRS, and then RoadwayElement.UpdateList runs on the
        /// list. The list is passed by ref, so it may be replaced. The base update runs in every
        /// case.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            if (CoordSystem.Changed && _roadwayElements != null && _roadwayElements.Count > 0)
            {
                var inputCrs = CoordSystemToCrs();
                foreach (var element in _roadwayElements)
                {
                    element.InputCoordinateFormat = inputCrs;
                }
                RoadwayElement.UpdateList(ref _roadwayElements, 0, ForceSmoothTransistions.Value);
            }

            base.UpdateModel(updateReason);
        }

        /// <summary>
        /// Clamps FirstStation and LastStation to the stations covered by both lists.
        /// MinValue/MaxValue act as "no data" markers, so a missing list does not limit the range.
        /// For example, roadway 100..500 with gradient 150..450 gives 150..450. With only the
        /// roadway, Max(100, MinValue) and Min(500, MaxValue) give 100..500. With neither list, the
        /// range is 0..0.
        /// </summary>
        private void UpdateFirstAndLast()
        {
            double minRoadway = double.MinValue,
                maxRoadway = double.MaxValue,
                minGradient = double.MinValue,
                maxGradient = double.MaxValue,
                minAbsolute, maxAbsolute;

            if (_roadwayElements != null && _roadwayElements.Count > 0)
            {
                minRoadway = _roadwayElements[0].Station;
                // The roadway ends at the last element's start station plus its length.
                maxRoadway = _roadwayElements[_roadwayElements.Count - 1].Station + _roadwayElements[_roadwayElements.Count - 1].Length;
            }
            if (_gradientElements != null && _gradientElements.Count > 0)
            {
                minGradient = _gradientElements[0].Station;
                // The gradient ends where the last element's parabola ends.
                maxGradient = _gradientElements[_gradientElements.Count - 1].StationAtParabolaEnd;
            }
            minAbsolute = 0;
            maxAbsolute = 0;
            // If either list gave a real bound, Max picks the later start, because a sentinel
            // never wins.
            if (minRoadway != double.MinValue || minGradient != double.MinValue)
            {
                minAbsolute = Math.Max(minRoadway, minGradient);
            }
            if (maxRoadway != double.MaxValue || maxGradient != double.MaxValue)
            {
                maxAbsolute = Math.Min(maxRoadway, maxGradient);
            }

            // A station outside the range is reset to the nearest bound for its role: first goes
            // to the minimum, last goes to the maximum.
            if (FirstStation.Value < minAbsolute || maxAbsolute < FirstStation.Value)
                FirstStation.Value = minAbsolute;
            if (LastStation.Value < minAbsolute || maxAbsolute < LastStation.Value)
                LastStation.Value = maxAbsolute;
            // Equal stations would leave an empty range. For example, First = Last = 200 in
            // 150..450 resets them to 150 and 450.
            if (FirstStation.Value == LastStation.Value)
            {
                FirstStation.Value = minAbsolute;
                LastStation.Value = maxAbsolute;
            }
        }

        private void ShowRoadwayDialog(object sender, EventArgs e)
        {
            // The sub-dialog reads these static settings, so they must be set before it is shown.
            RoadwayDataDialog.DecimalPlaces = (ushort)DecimalPlaces.Value;
            RoadwayDataDialog.CRS = CoordSystemToCrs();
            RoadwayDataDialog.ForceSmoothTransistions = ForceSmoothTransistions.Value;

            bool displayedFromFile;
            string path = string.Empty;
            // The return value is kept as displayedFromFile and path receives a file path. Both
            // are used only to fill Description below.
            displayedFromFile = RoadwayDataDialog.ShowRoadwayDataDialog(_roadwayElements, ref path, DialogOptions.LoadFromFile | DialogOptions.Input | DialogOptions.Edit);
            if (_roadwayElements != null && _roadwayElements.Count > 0)
            {
                // Once roadway elements exist, the smooth-transition flag is locked and the
                // coordinate system is taken from the CRS the dialog ended with. An empty list
                // unlocks the flag again.
                ForceSmoothTransistions.Enabled = false;
                InputRoadway.Value = Roadway3DStrings.RoadwayAvailable;
                CrsToCoordSystem(RoadwayDataDialog.CRS);
            }
            else
            {
                ForceSmoothTransistions.Enabled = true;
                InputRoadway.Value = Roadway3DStrings.RoadwayNotAvailable;
            }

            // Description is filled with the loaded file's name only when it was empty, the dialog
            // reported a file load, and a path came back.
            if (string.IsNullOrEmpty(Description.Value) & displayedFromFile && !string.IsNullOrEmpty(path))
            {
                Description.Value = Path.GetFileName(path);
            }

            // The roadway extent may have changed, so the station fields are re-clamped.
            UpdateFirstAndLast();
            return;
        }

        private void ShowGradientDialog(object sender, EventArgs e)
        {
            // Only decimal places are passed on; the gradient dialog gets no CRS or smoothing
            // setting.
            GradientDataDialog.DecimalPlaces = (ushort)DecimalPlaces.Value;

            GradientDataDialog.ShowGradientDataDialog(_gradientElements, DialogOptions.LoadFromFile | DialogOptions.Input | DialogOptions.Edit);
            if (_gradientElements != null && _gradientElements.Count > 0)
            {
                InputGradient.Value = Roadway3DStrings.GradientAvailable;
            }
            else
            {
                InputGradient.Value = Roadway3DStrings.GradientNotAvailable;
            }

            UpdateFirstAndLast();
            return;
        }
        #endregion

        /// <summary>
        /// This reverses CoordSystemToCrs. Any CRS not listed, including FREE, selects option 0.
        /// </summary>
        private void CrsToCoordSystem(RoadwayElement.CoordinateReferenceSystem crs)
        {
            switch (crs)
            {
                case RoadwayElement.CoordinateReferenceSystem.GK2:
                    CoordSystem.Value = 1;
                    break;
                case RoadwayElement.CoordinateReferenceSystem.GK3:
                    CoordSystem.Value = 2;
                    break;
                case RoadwayElement.CoordinateReferenceSystem.GK4:
                    CoordSystem.Value = 3;
                    break;
                case RoadwayElement.CoordinateReferenceSystem.GK5:
                    CoordSystem.Value = 4;
                    break;
                case RoadwayElement.CoordinateReferenceSystem.UTM32:
                    CoordSystem.Value = 5;
                    break;
                case RoadwayElement.CoordinateReferenceSystem.UTM33:
                    CoordSystem.Value = 6;
                    break;
                default:
                    CoordSystem.Value = 0;
                    break;
            }
        }

        /// <summary>
        /// Option 0 and any unexpected value map to FREE.
        /// </summary>
        private RoadwayElement.CoordinateReferenceSystem CoordSystemToCrs()
        {
            switch (CoordSystem.Value)
            {
                case 1:
                    // GK2
                    return RoadwayElement.CoordinateReferenceSystem.GK2;
                case 2:
                    // GK3
                    return RoadwayElement.CoordinateReferenceSystem.GK3;
                case 3:
                    // GK4
                    return RoadwayElement.CoordinateReferenceSystem.GK4;
                case 4:
                    // GK5
                    return RoadwayElement.CoordinateReferenceSystem.GK5;
                case 5:
                    // UTM32
                    return RoadwayElement.CoordinateReferenceSystem.UTM32;
                case 6:
                    // UTM33
                    return RoadwayElement.CoordinateReferenceSystem.UTM33;
                default:
                    // free
                    return RoadwayElement.CoordinateReferenceSystem.FREE;
            }
        }

        /// <summary>
        /// Edits the caller's data in a modal dialog. The caller's lists are copied, so on cancel
        /// the lists and every ref argument stay unchanged and false is returned. On OK the edited
        /// values are written back and true is returned.
        /// </summary>
        public static bool ShowDialog(List<RoadwayElement> roadwayElements, List<GradientElement> gradientElements, ref string name, ref string description, ref double firstStation, ref double lastStation, RoadwayElement.CoordinateReferenceSystem crs, ref bool forceSmoothTransitions, ref int precision)
        {
            // create model
            var model = new Roadway3DModel();

            // fill in missing data
            var mapper = new Roadway3DValueMapper(model);
            // Fills DecimalPlaces from stored settings through its one mapping. The other fields
            // are set from the arguments right after.
            mapper.GetValues();

            // set values
            model.Name.Value = name;
            model.Description.Value = description;
            model.FirstStation.Value = firstStation;
            model.LastStation.Value = lastStation;
            model.ForceSmoothTransistions.Value = forceSmoothTransitions;

            // These new lists keep the caller's lists untouched until OK.
            model._roadwayElements = new List<RoadwayElement>();
            model._gradientElements = new List<GradientElement>();

            // roadway and gradient get inbound and outbound data
            model._roadwayElements.AddRange(roadwayElements);
            model._gradientElements.AddRange(gradientElements);
            // The incoming stations are clamped to the loaded data before the dialog opens.
            model.UpdateFirstAndLast();

            // The coordinate system cannot be changed in this dialog.
            model.CoordSystem.Enabled = false;
            if (model._roadwayElements != null && model._roadwayElements.Count > 0)
            {
                // When roadway elements exist, the first element's input format overrides the crs
                // argument.
                model.CrsToCoordSystem(model._roadwayElements[0].InputCoordinateFormat);
                model.InputRoadway.Value = Roadway3DStrings.RoadwayAvailable;
                model.ForceSmoothTransistions.Enabled = false;
            }
            else
            {
                model.ForceSmoothTransistions.Enabled = true;
                model.InputRoadway.Value = Roadway3DStrings.RoadwayNotAvailable;
                // Without roadway elements, the crs argument decides the selection.
                model.CrsToCoordSystem(crs);
            }
            if (model._gradientElements != null && model._gradientElements.Count > 0)
            {
                model.InputGradient.Value = Roadway3DStrings.GradientAvailable;
            }
            else
            {
                model.InputGradient.Value = Roadway3DStrings.GradientNotAvailable;
            }

            // show dialog
            var result = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.WithTree, model, Roadway3DStrings.Axis3D, "Roadway3D", false);

            // get values
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                // Only on OK are the edited values copied back into the ref parameters.
                name = model.Name.Value;
                description = model.Description.Value;
                firstStation = model.FirstStation.Value;
                lastStation = model.LastStation.Value;

                // The caller's list objects are refilled rather than replaced, so they now hold
                // the edited elements.
                roadwayElements.Clear();
                roadwayElements.AddRange(model._roadwayElements);
                gradientElements.Clear();
                gradientElements.AddRange(model._gradientElements);

                // Saves the possibly changed DecimalPlaces back through the mapping.
                mapper.PutValues();

                forceSmoothTransitions = model.ForceSmoothTransistions.Value;

                return true;
            }
            return false;
        }

        /// <summary>
        /// Binds model fields to stored settings for GetValues and PutValues.
        /// </summary>
        public class Roadway3DValueMapper : StrakonValueMapper
        {
            readonly Roadway3DModel _model;

            public Roadway3DValueMapper(Roadway3DModel model)
            {
                _model = model;
            }

            protected override IEnumerable<IValueMapping> GetMappings()
            {
                // Only DecimalPlaces is mapped, through Number, using the keys and text passed to
                // StrasysVor.
                yield return Mapping(_model.DecimalPlaces, StrasysVor("I*2__VAL", "Roadway_DecimalPlaces", "3"), Number);
            }
        }

    }
}
