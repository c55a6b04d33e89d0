/*
 * Describes one pen row for the pen selection grid: a display label, a weight shown with two
 * decimals, the pen number and a color value that the grid paints itself. MakeList turns parallel
 * weight and color lists into rows numbered from 1 and labels the no-plot pen.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System;
using Fensarex.DialogsBase;

namespace Fensarex.StrakonDialogs
{
   public class PenData
   {
      public string Pen
      {
         get
         {
            return _pen;
         }

         set
         {
            _pen = value;
         }
      }

      public string Weight
      {
         get
         {
            return string.Format("{0:F2}", _weight);
         }

         set
         {
            // Text that is not a number sets the weight to 0, as double.TryParse does on failure.
            double.TryParse(value, out _weight);
         }
      }

 	   [Browsable(false)]
      public int ColorInt { get; private set; }

 	   public int PenNumber { get; private set; }

      public string Color
      {
         get
         {
            // The grid shows no text in this column; PenSelectDialog paints the cell background
            // from ColorInt instead.
            return "";
         }
      }

      #region private fields
      private string _pen;
      private double _weight;
      #endregion

      #region Constructor
      public PenData() { }

      public PenData(int penNumber, string pen, double weight, int color)
      {

         _pen = pen;
         _weight = weight;
         ColorInt = color;
         PenNumber = penNumber;
      }

      public static SortableBindingList<PenData> MakeList(int nploPenNumber, List<double> penWeight, List<int> penColor)
      {
         SortableBindingList<PenData> list = new SortableBindingList<PenData>();

         // Pens are numbered from 1 while the lists are 0-based. With nploPenNumber 3 and five
         // weights the labels are 1, 2, NPLO, 4, 5. penColor needs at least as many items as
         // penWeight.
         for (int i = 1; i <= penWeight.Count; i++)
         {
            // Show NPLO for the no-plot pen
            string pen;
            if (nploPenNumber == i) pen = "NPLO";
            else pen = i.ToString();

            double weight = Math.Round(penWeight[i - 1], 2);
            int color = penColor[i - 1];

            list.Add(new PenData(i, pen, weight, color));
         }
         return list;
      }
      #endregion
   }
}
