/*
 * Builds the pair of number fields that edit one point of a polygon, and places them in their own
 * PropertiesCategory under the given parent. The point type picks the captions and help texts: an
 * absolute point gets the X and Y labels, a relative one the DX and DY labels. The unit, displayed
 * unit and decimal places are then applied to both fields alike. GetValueToDisplay joins the
 * display strings of the two fields into one point summary.
 */
using System.Windows.Forms;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces.Geometry2D;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs.PropertiesDialog;

public class PointFieldSet
{
    /// <summary>
    /// The owning dialog removes this category from its root when the point is dropped, and it
    /// reads and writes the X and Y values directly.
    /// </summary>
    public PropertiesCategory Category;
    public NumberField X;
    public NumberField Y;

    #region Unikátní
    private PointType _typeOfPoint;
    private Unit _unit;
    private Unit _displayedUnit;
    private int _decimalPlaces;

    public string GetValueToDisplay()
    {
        return string.Format(PolygonInputStrings.PointFormat, X.GetValueToDisplay(), Y.GetValueToDisplay());
    }
    #endregion

    public PointFieldSet(PropertiesCategory parentCategory, string caption, string helptext,
                         PointType typeOfPoint, Unit unit, Unit displayedUnit, int decimalPlaces)
    {
        _unit = unit;
        _displayedUnit = displayedUnit;
        _decimalPlaces = decimalPlaces;

        _typeOfPoint = typeOfPoint;
        Category = new PropertiesCategory(parentCategory, caption, helptext);
        // X and Y are created only for the four declared PointType values, and the checks below
        // rely on both existing.
        switch (_typeOfPoint)
        {
            case PointType.Absolute_Single_Point:
            {
                X = new NumberField(Category, PolygonInputStrings.PointX, PolygonInputStrings.PointXSingleHelp);
                Y = new NumberField(Category, PolygonInputStrings.PointY, PolygonInputStrings.PointYSingleHelp);
                break;
            }
            case PointType.Absolute_First_Point:
            {
                X = new NumberField(Category, PolygonInputStrings.PointX, PolygonInputStrings.PointXHelp);
                Y = new NumberField(Category, PolygonInputStrings.PointY, PolygonInputStrings.PointYHelp);
                break;
            }
            case PointType.Relative_First_Point:
            {
                X = new NumberField(Category, PolygonInputStrings.PointDX, PolygonInputStrings.PointDX1Help);
                Y = new NumberField(Category, PolygonInputStrings.PointDY, PolygonInputStrings.PointDY1Help);
                break;
            }
            case PointType.Relative_SecondAndFollowing_Point:
            {
                X = new NumberField(Category, PolygonInputStrings.PointDX, PolygonInputStrings.PointDX2Help);
                Y = new NumberField(Category, PolygonInputStrings.PointDY, PolygonInputStrings.PointDY2Help);
                break;
            }
        }
        // Only X is compared, because X and Y were created by the same branch and start out alike.
        // A null unit keeps the fields' own default.
        if (_unit != null && _unit != X.Unit)
        {
            X.WithUnit(_unit);
            Y.WithUnit(_unit);
        }

        if (_displayedUnit != null && _displayedUnit != X.DisplayedUnit)
        {
            X.WithDisplayedUnit(_displayedUnit);
            Y.WithDisplayedUnit(_displayedUnit);
        }

        // Zero or a negative count keeps the fields' default precision. For example, 3 applies
        // three decimals to both fields unless X already has three.
        if (_decimalPlaces > 0 && _decimalPlaces != X.DecimalPlaces)
        {
            X.WithDecimalPlaces(_decimalPlaces);
            Y.WithDecimalPlaces(_decimalPlaces);
        }
    }

    public enum PointType
    {
        Absolute_Single_Point,
        Absolute_First_Point,
        Relative_First_Point,
        Relative_SecondAndFollowing_Point,
    }
}
