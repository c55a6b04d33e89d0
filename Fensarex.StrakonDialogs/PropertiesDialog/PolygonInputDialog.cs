/*
 * Runs a properties-style dialog in which the user enters either a single point or a polygon as a
 * list of coordinate pairs. The static ShowDialog prepares the vertex list, constructs the model
 * and shows it, and on OK copies the fields back into the Polygon2D. Fill builds the root category
 * and the Count field, and UpdatePoints keeps the Points list of PointFieldSet groups in step with
 * Count. FieldValuesFromData and FieldValuesToData move coordinates between those groups and a
 * Polygon2D. A change of Count rebuilds the groups through UpdateModel and CreateReplacementModel,
 * and the left action group offers template loading, preview and saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.Geometry2D;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs.PropertiesDialog;

public class PolygonInputDialog : StrakonPropertiesModelWithApplication
{
    private PropertiesCategory RootCategory;

    /// <summary>
    /// Holds the point groups in order, one per vertex. Index 0 is absolute and later indices use
    /// relative captions, as chosen in UpdatePoints.
    /// </summary>
    public List<PointFieldSet> Points = new List<PointFieldSet>();
    /// <summary>
    /// Holds the number of points. It is editable only for the variable-length types, and
    /// FieldValuesToData uses it to decide how many vertices to write.
    /// </summary>
    private NumberField Count;
    private PolygonType TypeOfPolygon;
    private Unit _unit;
    private Unit _displayedUnit;
    private int _decimalPlaces;

    public override string[] ModelessActives
    {
        get { return new string[] { "CubeRibbonDialog" }; }
    }

    /// <summary>
    /// Order matters: Fill must create RootCategory and Count before FieldValuesFromData adds point
    /// groups under them and sets Count from the vertex count.
    /// </summary>
    public PolygonInputDialog(StrakonInterfaces.Geometry2D.Polygon2D data, PolygonType type,
                               Unit unit, Unit displayedUnit, int decimalPlaces, IntPtr applicationPtr) : base(applicationPtr)
    {
        TypeOfPolygon = type;
        _unit = unit;
        _displayedUnit = displayedUnit;
        _decimalPlaces = decimalPlaces;
        Fill();
        FieldValuesFromData(data);

        // The exact-count types then pin Count. A single-point dialog always reports 1, so given
        // three vertices it still builds three groups, but FieldValuesToData keeps only the first.
        if (TypeOfPolygon == PolygonType.Exactly_One_Point)
        {
            Count.Value = 1.0;
        }
        else if (TypeOfPolygon == PolygonType.Exactly_N_Points_Open_Polygon
            || TypeOfPolygon == PolygonType.Exactly_N_Points_Closed_Polygon)
        {
            Count.Value = data.Vertex.Count;
        }
    }

    #region Funkce ze StrakonPropertiesModelu (AKTIONS SVORKI, vždy levé akce a pravé akce)
    /// <summary>
    /// The left group wires the template, preview and save actions in that order, and the right
    /// group is a standard search group.
    /// </summary>
    protected override void InitializeRootActionGroups()
    {
        RootActionsGroup1 = StandardLeftGroup(
                                LeftGroupType.Open,
                                ActionOpenTemplate,
                                ActionPreview,
                                ActionSaveAs);

        RootActionsGroup2 = StandardRightGroup(RightGroupType.Search);
    }

    /// <summary>
    /// Builds a fresh polygon from the current fields and hands it to Stairs for display. Because
    /// its vertex list starts empty, FieldValuesToData appends every point as a new vertex. Returns
    /// early when HasValidApplicationPtr reports no usable application pointer.
    /// </summary>
    public void ActionPreview()
    {
        if (!HasValidApplicationPtr(true))
            return;

        Polygon2D p = new()
        {
            Vertex = (ListWrapper<Point2D>)new List<Point2D>()
        };

        FieldValuesToData(ref p);
        string selectedPathAndFilename = "";

        // GetLog
        Strakon.LogGet("Strakon.PolygonInputDialog", out IntPtr logPtr);
        Strakon.LogDebug(logPtr, "ShowPolygon2dGeometry (preview)");

        // Only the three closed polygon types ask the preview to close the outline.
        bool wasJustClosed = TypeOfPolygon == PolygonType.Exactly_N_Points_Closed_Polygon
                           || TypeOfPolygon == PolygonType.One_to_N_Points_Closed_Polygon
                           || TypeOfPolygon == PolygonType.Zero_to_N_Points_Closed_Polygon;

        Stairs.ShowPolygon2dGeometry(ref p, ref selectedPathAndFilename,
                                     _unit.Abbreviation, wasJustClosed,
                                     ApplicationPtr);
    }

    /// <summary>
    /// Writes the polygon built from the fields to a file chosen in a save dialog, passing the unit
    /// abbreviation along. Nothing is written if no file is selected.
    /// </summary>
    public void ActionSaveAs()
    {
        Polygon2D p = new()
        {
            Vertex = (ListWrapper<Point2D>)new List<Point2D>()
        };

        FieldValuesToData(ref p);

        string selectedPathAndFilename = "";
        bool isSelected = FileDialogUtils.ShowSaveFileDialog(
                            PolygonInputStrings.PolygonFileFilter,
                            ref selectedPathAndFilename,
                            true);
        if (isSelected)
        {
            Strakon.LogGet("Strakon.PolygonInputDialog", out IntPtr logPtr);
            Strakon.LogDebug(logPtr, "ShowPolygon2dGeometry (save as)");
            Stairs.WritePolygon2dGeometry(ref p, selectedPathAndFilename, _unit.Abbreviation);
        }
    }

    /// <summary>
    /// Keeps prompting for a template file until one reads successfully or the open dialog is
    /// cancelled. A failed read shows an error and reopens the prompt. A successful read replaces
    /// all point values, then redraws through Invalidate.
    /// </summary>
    public void ActionOpenTemplate()
    {
        string path = "";
        while (FileDialogUtils.ShowOpenFileDialog(
                PolygonInputStrings.OpenTemplate,
                ref path,
                PolygonInputStrings.PolygonFileFilter,
                1))
        {
            Polygon2D data = new()
            {
                Vertex = (ListWrapper<Point2D>)new List<Point2D>()
            };

            if (Stairs.ReadPolygon2dGeometry(ref data, path, _unit.Abbreviation))
            {
                FieldValuesFromData(data);
                Invalidate();
                return;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(PolygonInputStrings.ErrorReadingData);
                continue;
            }
        }
    }

    #endregion

    /// <summary>
    /// Chooses the point caption or the polygon caption for the root category, then creates the
    /// Count field under it.
    /// </summary>
    private void Fill()
    {
        if (TypeOfPolygon == PolygonType.Exactly_One_Point)
        {
            RootCategory = new PropertiesCategory(this,
                                                    PolygonInputStrings.PolygonDialogPoint,
                                                    PolygonInputStrings.PolygonDialogPointHelp);
        }
        else
        {
            RootCategory = new PropertiesCategory(this,
                                                    PolygonInputStrings.PolygonDialogPolygon,
                                                    PolygonInputStrings.PolygonDialogPolygonHelp);
        }
        Count = new NumberField(RootCategory, PolygonInputStrings.Count, PolygonInputStrings.CountHelp);
        // Count is editable only for the four variable-length types. The exact-N types show it
        // read-only, and the single-point type hides it.
        Count.Enabled = TypeOfPolygon == PolygonType.One_to_N_Points_Open_Polygon
                        || TypeOfPolygon == PolygonType.One_to_N_Points_Closed_Polygon
                        || TypeOfPolygon == PolygonType.Zero_to_N_Points_Open_Polygon
                        || TypeOfPolygon == PolygonType.Zero_to_N_Points_Closed_Polygon;
        Count.Visible = !(TypeOfPolygon == PolygonType.Exactly_One_Point);
    }

    /// <summary>
    /// Trims groups from the end, detaching each one's category from the root, then appends groups
    /// for the missing indices. For example, going from 4 to 2 removes indices 3 and 2, and going
    /// from 2 to 5 adds indices 2, 3 and 4 as relative points. Count is set to newCount at the end.
    /// </summary>
    public void UpdatePoints(int newCount)
    {
        //Odstraním přebývající položky
        int count = Points.Count;
        if (count > newCount)
            for (int i = count; i > newCount && i > 0; i--)
            {
                PointFieldSet point = Points[i - 1];
                RootCategory.RemoveObject(point.Category);
                Points.Remove(point);
            }

        //Přidám scházející, nejsou/nemusí být dostupné hodnoty předchozího bodu, ponechám defaulty
        for (int i = count; i < newCount; i++)
        {
            PointFieldSet.PointType pointType;
            // Index 0 is absolute, with the single-point variant used only for Exactly_One_Point.
            // Index 1 uses the first relative captions, and every later index uses the
            // following-point captions.
            if (i == 0)
            {
                pointType = TypeOfPolygon == PolygonType.Exactly_One_Point
                            ? PointFieldSet.PointType.Absolute_Single_Point
                            : PointFieldSet.PointType.Absolute_First_Point;
            }
            else if (i == 1) pointType = PointFieldSet.PointType.Relative_First_Point;
            else pointType = PointFieldSet.PointType.Relative_SecondAndFollowing_Point; //i > 1

            // The number passed to the caption is the group's zero-based index, because
            // Points.Count is read before the add; the third group gets 2.
            string numbered = string.Format(PolygonInputStrings.PointNumbered, Points.Count.ToString());
            Points.Add(new PointFieldSet(RootCategory, numbered, PolygonInputStrings.PointNumberedHelp, pointType, _unit, _displayedUnit, _decimalPlaces));
        }

        Count.Value = newCount;
    }

/// <summary>
/// Resizes the groups to the vertex count, which also sets Count, then copies the X and Y of each
/// vertex into the matching group.
/// </summary>
public void FieldValuesFromData(Polygon2D data)
{
    UpdatePoints(data.Vertex.Count);
    for (int i = 0; i < data.Vertex.Count; i++)
    {
        Point2D p = data.Vertex[i];
        Points[i].X.Value = p.X;
        Points[i].Y.Value = p.Y;
    }
}


    /// <summary>
    /// Writes the first Count points into data. The list is truncated when Count shrank, existing
    /// indices are overwritten, and indices beyond the old length are appended. For example, with 4
    /// vertices and Count 6, indices 0 to 3 are updated and two new vertices are added. Points must
    /// hold at least Count groups.
    /// </summary>
    public void FieldValuesToData(ref StrakonInterfaces.Geometry2D.Polygon2D data)
    {
        var l = data.Vertex.ToList();
        // Convert.ToInt32 rounds to the nearest integer, and a value exactly halfway goes to the
        // even neighbour.
        int pointCount = Convert.ToInt32(Count.Value);

        //Pokud ubylo, odeberu
        if (pointCount < data.Vertex.Count)
            l.RemoveRange(pointCount, data.Vertex.Count - pointCount);

        //Všechny existující změním podle zadání uživatele (může mít změnu headeru X, Y)
        for (int i = 0; i < pointCount; i++)
        {
            PointFieldSet f = Points[i];
            if (i < data.Vertex.Count)
            {
                data.Vertex[i].X = f.X.Value;
                data.Vertex[i].Y = f.Y.Value;
            }
            else
            {
                l.Add(new Point2D() { X = f.X.Value, Y = f.Y.Value });
            }
        }
        data.Vertex = (ListWrapper<Point2D>)l;
    }

    /// <summary>
    /// Both counts are captured before the base update runs. If they differ, the point groups are
    /// rebuilt and the replacement flag is set. Every Change for a polygon type also refreshes the
    /// preview, while the single-point dialog never previews.
    /// </summary>
    public override void UpdateModel(PropertiesUpdateReason updateReason)
    {

        int oldCount = Points.Count;
        int newCount = (int)Count.Value;

        base.UpdateModel(updateReason);
        if (oldCount != newCount)
        {
            UpdatePoints(newCount);
            //Až model projde settery a getterem updatu, tak podle Reason PropertiesFinallyUpdated vrátím instanci this
            _allowReturnReplacement = true;
        }
        if (updateReason == PropertiesUpdateReason.Change && TypeOfPolygon != PolygonType.Exactly_One_Point)
        {
            ActionPreview();
        }
    }
    /// <summary>
    /// Set when the point groups were rebuilt; CreateReplacementModel consumes it.
    /// </summary>
    bool _allowReturnReplacement;
    /// <summary>
    /// Returns this model exactly once after a rebuild and clears the flag, so later calls return
    /// null until the count changes again.
    /// </summary>
    public override PropertiesModel CreateReplacementModel()
    {
        if (_allowReturnReplacement)
        {
            _allowReturnReplacement = false;
            return this;
        }
        else
            return null;
    }

    /// <summary>
    /// Shows the dialog for data and reports whether the user pressed OK. The fields are copied
    /// back only on OK, apart from the empty-input clean-up below. When
    /// populateAutomaticallyWhenEmpty is set and the list is empty, four zero vertices are inserted
    /// first so the dialog opens with four groups.
    /// </summary>
    internal static bool ShowDialog(ref StrakonInterfaces.Geometry2D.Polygon2D data, string caption,
                                    PolygonType typeOfPolygon, bool populateAutomaticallyWhenEmpty,
                                    Unit unit, Unit displayedUnit, int decimalPlaces, IntPtr applicationPtr)
    {
        //Check data
        Strakon.LogGet("Strakon.Stairs", out IntPtr logPtr);
        Strakon.LogDebug(logPtr, "Preparing Dialog: Polygon2D");

        var l = data.Vertex.ToList();
        bool empyInput = l.Count == 0;
        if (populateAutomaticallyWhenEmpty && empyInput)
        {
            for (int i = 0; i < 4; i++)
                l.Add(new Point2D());
            data.Vertex = (ListWrapper<Point2D>)l;
        }

        PolygonInputDialog Dialog = new PolygonInputDialog(data, typeOfPolygon, unit, displayedUnit, decimalPlaces, applicationPtr);

        bool returnOk = Dialog.ShowDialog(caption);
        if (returnOk)
        {
            Dialog.FieldValuesToData(ref data);
            l = data.Vertex.ToList();
        }

        //Pokud jsem zadal automatické vyplnění polygonu a polygon předtím nebyl vyplněn, tak with přednastavenými hodnotami
        // - jsou tam samé 0.0, takže je smažu, aby mohlo dojít k automatickému vyplnění polygonu 
        if (populateAutomaticallyWhenEmpty && empyInput)
        {
            // Any coordinate above 1e-6 in magnitude keeps the list. For example, a cancelled
            // dialog leaves the four inserted zero points, which are cleared, whereas a single
            // point at (0, 2.5) keeps all four.
            double epsilon = 0.000001d;
            bool all0 = true;
            for (int i = 0; i < l.Count && all0; i++)
            {
                Point2D p = l[i];
                if (Math.Abs(p.X) > epsilon) all0 = false;
                if (Math.Abs(p.Y) > epsilon) all0 = false;
            }

            if (all0)
                l.Clear();
        }

        // Assigned on every path, so a cancelled dialog with empty input and automatic population
        // still returns an empty list.
        data.Vertex = (ListWrapper<Point2D>)l;

        // The editor is closed whether or not the user confirmed.
        Stairs.CloseEditor("polygon", applicationPtr);

        return returnOk;
    }

    /// <summary>
    /// Shows this model in the pure properties style under the key Polygon2dInputDialog and logs
    /// the outcome. Only DialogResult.OK counts as confirmation.
    /// </summary>
    private bool ShowDialog(string caption)
    {
        Strakon.LogGet("Strakon.Stairs", out IntPtr logPtr);
        Strakon.LogDebug(logPtr, "Polygon2D: Showing Dialog");

        var result = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, this, caption, "Polygon2dInputDialog", false);
        bool returnOk = result == DialogResult.OK;

        Strakon.LogDebug(logPtr, $"Polygon2D: Dialog closed with {result}");

        return returnOk;
    }

    /// <summary>
    /// The type drives whether Count is editable and visible in Fill, the pinned Count in the
    /// constructor, whether changes trigger a preview, and whether the preview is drawn closed.
    /// </summary>
    public enum PolygonType
    {
        /// <summary>
        /// Hrany 0, není uzavřeno
        /// </summary>
        Zero_to_N_Points_Open_Polygon,

        /// <summary>
        /// Hrany 1 a vícekrát, není uzavřeno
        /// </summary>
        One_to_N_Points_Open_Polygon,

        /// <summary>
        /// Hrany 1 a méně
        /// </summary>
        Exactly_One_Point,

        /// <summary>
        /// Hrany 2 a vícekrát, není uzavřeno
        /// </summary>
        Exactly_N_Points_Open_Polygon,




        /// <summary>
        /// Hrany 1 a vícekrát, promítnuto v rámci zpracování třídou Polygon uzavřeno,
        /// chování jinak stejné s _Zero_to_N_Points_Open_Polygon_
        /// </summary>
        Zero_to_N_Points_Closed_Polygon,

        /// <summary>
        /// Hrany 1 a vícekrát, promítnuto v rámci zpracování třídou Polygon uzavřeno,
        /// chování jinak stejné s _One_to_N_Points_Open_Polygon_
        /// </summary>
        One_to_N_Points_Closed_Polygon,

        /// <summary>
        /// Hrany 2 a vícekrát, promítnuto v rámci zpracování třídou Polygon uzavřeno,
        /// chování jinak stejné s _Exactly_N_Points_Open_Polygon_
        /// </summary>
		Exactly_N_Points_Closed_Polygon
    }
}
