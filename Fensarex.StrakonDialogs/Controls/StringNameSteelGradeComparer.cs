/*
 * Orders mesh wrappers by steel grade first and name second, with both keys in the same direction,
 * using a logical string comparison.
 */
using System.ComponentModel;

using Fensarex.DialogsBase;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs.Controls
{
  public class StringNameSteelGradeComparer : MultipropComparer
  {
    #region Fields

    private const int ASCENDING = 1;
    private const int DESCENDING = -1;
    /// <summary>
    /// Either 1 or -1. Each raw comparison is multiplied by it, so descending simply flips the
    /// sign.
    /// </summary>
    private int _sortDirectionKey;
    private PropertyDescriptor _pdName;
    private PropertyDescriptor _pdSteelGrade;

    #endregion

    #region ctor

    public StringNameSteelGradeComparer()
      : base(new PropertyDescriptor[] { TypeDescriptor.GetProperties(typeof(MeshAdminControlDataViewModel)).Find("Name", false), 
                                        TypeDescriptor.GetProperties(typeof(MeshAdminControlDataViewModel)).Find("SteelGrade", false) })
    {
      // Relies on the base class keeping the descriptors in the order passed: name first, then
      // steel grade.
      _pdName = _properties[0];
      _pdSteelGrade = _properties[1];

      _sortDirectionKey = 1;
    }
    
    #endregion

    public override ListSortDirection SortDirection
    {
      get
      {
        if (_sortDirectionKey == ASCENDING)
          return ListSortDirection.Ascending;
        else
          return ListSortDirection.Descending;
      }
      set
      {
        if (value == ListSortDirection.Ascending)
          _sortDirectionKey = ASCENDING;
        else
          _sortDirectionKey = DESCENDING;
      }
    }

    public override int Compare(object x, object y)
    {
      string nameX = (x as MeshDataPresentationWrapper).Name;
      string nameY = (y as MeshDataPresentationWrapper).Name;
      string gradeX = (x as MeshDataPresentationWrapper).SteelGrade;
      string gradeY = (y as MeshDataPresentationWrapper).SteelGrade;

      // Both keys are computed every time, but the name only counts when the grades are equal.
      int compare1 = StringTool.StringCompareLogical(nameX, nameY) * _sortDirectionKey;
      int compare2 = StringTool.StringCompareLogical(gradeX, gradeY) * _sortDirectionKey;

      // Example: grades "B500" and "B500" give compare2 = 0, so the names decide. Grades that
      // differ decide on their own, and descending reverses both keys.
      if (compare2 == 0)
      {
        if (compare1 == 0)
          return 0;
        else if (compare1 < 0)
          return -1;
        else if (compare1 > 0)
          return 1;
      }
      else if (compare2 < 0)
        return -1;
      else if (compare2 > 0)
        return 1;

      return 0;
    }
  }
}
