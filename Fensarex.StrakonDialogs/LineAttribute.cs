/*
 * Holds one editable row of a line-style table (name, description, pen, line type) for a grid, and
 * converts between parallel lists and a sortable binding list. MakeList builds the rows and tags
 * each with its creation index. After editing, GetDataFromList sorts by that index and writes
 * descriptions, pens and line types back into parallel lists. Pen width, the pen label and the
 * line-type picture are not stored; they are looked up from Strakon services each time they are
 * read.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Fensarex.DialogsBase;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs
{
  public class LineAttribute
  {
    #region Properties
    /// <summary>
    /// Only MakeList sets this, and rows made by the constructors keep 0. It lets GetDataFromList
    /// restore creation order after the user sorts the grid.
    /// </summary>
    private int _order;//position of the row when made by MakeList
    private string _name;
    public string Name
    {
      get { return _name; }
      set { _name = value; }
    }

    private string _description;
    public string Description
    {
      get { return _description; }
      set { _description = value; }
    }

    private int _pen;//nominal pen number
    public int Pen
    {
      get { return _pen; }
      set { _pen = value; }
    }

    private double _penWidth;
    public double PenWidth//effective pen width
    {
      get
      {
        // Strakon is queried on every read, so the width cached by the constructor is replaced and
        // a changed Pen shows at once.
        Strakon.GetLineWeightOfPen(Pen, out _penWidth);
        return _penWidth;
      }
    }

    private string _penView;
    public string PenView
    {
      get
      {
        // The label is rebuilt on each read: for example, a width of 0.35 and pen 3 give "0.35
        // (3)".
        _penView = string.Format("{0:F2} ({1:F0})", PenWidth, _pen);
        return _penView;
      }
      set { _penView = value; }
    }

    private int _lineType;
    public int LineType
    {
      get { return _lineType; }
      set { _lineType = value; }
    }

    private Image _image;
    public Image Image
    {
      // The picture is derived from _lineType on each read; the value given to the setter is not
      // used here.
      get { return StrakonLinetypeImages.GetLinetypeImage(_lineType); }
      set { _image = value; }
    }
    #endregion

    #region Constructor
    public LineAttribute()
    {
      _name = "";
      _description = "";
      _pen = 1;
      Strakon.GetLineWeightOfPen(_pen, out _penWidth);
      _lineType = 1;
    }
    
    public LineAttribute(string name, string description, int pen, int lineType)
    {
      _name = name;
      _description = description;
      _pen = pen;
      Strakon.GetLineWeightOfPen(_pen, out _penWidth);
      _lineType = lineType;
    }

    public static SortableBindingList<LineAttribute> MakeList(List<string> names, List<string> descriptions, List<int> pens, List<int> lineTypes)
    {
      SortableBindingList<LineAttribute> list = new SortableBindingList<LineAttribute>();
      list.AllowNew = false;
      list.AllowRemove = false;
      list.AllowEdit = true;
      // names sets the row count, so each other list must hold at least as many items or the
      // indexer throws.
      for (int i = 0; i < names.Count; i++)
      {
        LineAttribute attribute = new LineAttribute(names[i], descriptions[i], pens[i], lineTypes[i]);
        attribute._order = i;
        list.Add(attribute);
      }
      return list;
    }

    /// <summary>
    /// Copies back in the order the rows were made, and names are not copied. Each output list is cleared first, so
    /// its previous content is lost.
    /// </summary>
    public static void GetDataFromList(SortableBindingList<LineAttribute> bindingList, ref List<string> descriptions, ref List<int> pens, ref List<int> lineTypes)
    {
       descriptions.Clear();
       pens.Clear();
       lineTypes.Clear();
       // Example: rows made as A(0), B(1), C(2) and sorted in the grid to C, A, B are written back
       // as A, B, C.
       List<LineAttribute> ordered = bindingList.OrderBy(a => a._order).ToList();
       for (int i = 0; i < ordered.Count; i++)
       {
          descriptions.Add(ordered[i].Description);
          pens.Add( ordered[i].Pen );
          lineTypes.Add(ordered[i].LineType);
       }
    }
    #endregion
  }
}
